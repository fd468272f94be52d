// Plain stand-in for the Crystal Reports renderer (not the real one): only the shared types
// that SmartPOS uses, with no layout engine behind them.
using System;

namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
        string Name { get; }
    }

    public enum Alignment
    {
        DefaultAlign = 0,
        LeftAlign = 1,
        HorizontalCenterAlign = 2,
        RightAlign = 3,
        Justified = 4
    }

    /// <summary>
    /// The program casts a printer paper kind number to this type, so any int is accepted.
    /// </summary>
    public enum PaperSize
    {
        DefaultPaperSize = 0
    }

    public class ExportOptions
    {
    }

    public class RequestContext
    {
    }
}
