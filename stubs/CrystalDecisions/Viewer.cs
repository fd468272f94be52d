// Plain stand-in for the Crystal Reports renderer (not the real one): the viewer is never
// shown by SmartPOS, only given a ReportSource, so it is a plain class and not a Control.
namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer
    {
        public object ReportSource { get; set; }
    }
}
