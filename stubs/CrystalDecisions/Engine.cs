// Plain stand-in for the Crystal Reports renderer (not the real one). There is no .rpt layout:
// a report's sections and parameter fields follow its class's Section*/Parameter_* properties
// in declaration order, report objects are made on first use by name, and PrintToPrinter
// writes the filled report as plain text to <PrinterName>.txt (see PrintToPrinter).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private ReportDefinition reportDefinition;
        private DataDefinition dataDefinition;
        private DataTable dataSource;
        private PrintOptions printOptions = new PrintOptions();

        public ReportDefinition ReportDefinition
        {
            get
            {
                if (reportDefinition == null)
                    reportDefinition = new ReportDefinition(LayoutProperties("Section", typeof(Section)).Select(p => new Section(p.Name)));
                return reportDefinition;
            }
        }

        public DataDefinition DataDefinition
        {
            get
            {
                if (dataDefinition == null)
                    dataDefinition = new DataDefinition(LayoutProperties("Parameter_", typeof(IParameterField)).Select(p => new ParameterFieldDefinition(p.Name.Substring("Parameter_".Length))));
                return dataDefinition;
            }
        }

        public PrintOptions PrintOptions
        {
            get { return printOptions; }
        }

        // Public properties of the concrete report class of the given type whose names start with
        // prefix, in declaration order (metadata order).
        private IEnumerable<PropertyInfo> LayoutProperties(string prefix, Type type)
        {
            return GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.PropertyType == type && p.Name.StartsWith(prefix, StringComparison.Ordinal))
                .OrderBy(p => p.MetadataToken);
        }

        public void SetDataSource(DataTable dataTable)
        {
            dataSource = dataTable;
        }

        /// <summary>
        /// Like the real renderer, a name that is not one of the report's parameter fields throws.
        /// </summary>
        public void SetParameterValue(string name, object val)
        {
            ParameterFieldDefinition field = DataDefinition.ParameterFields.Find(name);
            if (field == null)
                throw new ArgumentException("Invalid parameter field name: " + name, "name");
            field.Value = val;
        }

        /// <summary>
        /// Writes the filled report as plain text to a file named after PrintOptions.PrinterName
        /// (characters not allowed in file names become '_', an empty name gives
        /// "DefaultPrinter"), with extension .txt, in the folder named by the environment variable
        /// SMARTPOS_PRINT_DIR, or the current directory when that is not set. Each call overwrites
        /// the file, so it holds the last print for that printer.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine("# Plain-text stand-in for Crystal Reports printing (not real Crystal Reports output)");
            text.AppendLine("Report: " + GetType().FullName);
            text.AppendLine("Printer: " + PrintOptions.PrinterName);
            text.AppendLine("PaperSize: " + (int)PrintOptions.PaperSize);
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "Copies: {0}, Collated: {1}, Pages: {2}-{3}", nCopies, collated, startPageN, endPageN));
            text.AppendLine("[Parameters]");
            foreach (ParameterFieldDefinition field in DataDefinition.ParameterFields)
                text.AppendLine(field.Name + " = " + Format(field.Value));
            text.AppendLine("[Text objects]");
            foreach (ReportObject obj in ReportDefinition.ReportObjects)
            {
                TextObject textObject = obj as TextObject;
                if (textObject != null)
                    text.AppendLine(textObject.Name + " = " + textObject.Text);
            }
            text.AppendLine("[Data]");
            if (dataSource != null)
            {
                text.AppendLine(string.Join(" | ", dataSource.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in dataSource.Rows)
                    text.AppendLine(string.Join(" | ", row.ItemArray.Select(Format)));
            }

            string printer = string.IsNullOrEmpty(PrintOptions.PrinterName) ? "DefaultPrinter" : PrintOptions.PrinterName;
            foreach (char c in Path.GetInvalidFileNameChars())
                printer = printer.Replace(c, '_');
            string folder = Environment.GetEnvironmentVariable("SMARTPOS_PRINT_DIR");
            if (string.IsNullOrEmpty(folder))
                folder = Directory.GetCurrentDirectory();
            File.WriteAllText(Path.Combine(folder, printer + ".txt"), text.ToString(), new UTF8Encoding(false));
        }

        private static string Format(object val)
        {
            return Convert.ToString(val, CultureInfo.InvariantCulture);
        }
    }

    public class ReportClass : ReportDocument
    {
        public virtual string ResourceName { get; set; }

        public virtual bool NewGenerator { get; set; }

        public virtual string FullResourceName { get; set; }
    }

    public class PrintOptions
    {
        public string PrinterName { get; set; }

        public PaperSize PaperSize { get; set; }
    }

    public class ReportDefinition
    {
        private Sections sections;
        private ReportObjects reportObjects = new ReportObjects();

        public ReportDefinition(IEnumerable<Section> sectionList)
        {
            sections = new Sections(sectionList);
        }

        public Sections Sections
        {
            get { return sections; }
        }

        public ReportObjects ReportObjects
        {
            get { return reportObjects; }
        }
    }

    public class Sections : List<Section>
    {
        public Sections(IEnumerable<Section> sectionList) : base(sectionList)
        {
        }
    }

    public class Section
    {
        public Section(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Makes an object on first use by name: "lbl..." a TextObject, "Picture..." a PictureObject,
    /// anything else a FieldObject. Later use of the same name returns the same object.
    /// </summary>
    public class ReportObjects : IEnumerable<ReportObject>
    {
        private List<ReportObject> objects = new List<ReportObject>();

        public ReportObject this[string name]
        {
            get
            {
                ReportObject obj = objects.Find(o => o.Name == name);
                if (obj == null)
                {
                    if (name.StartsWith("lbl", StringComparison.Ordinal))
                        obj = new TextObject();
                    else if (name.StartsWith("Picture", StringComparison.Ordinal))
                        obj = new PictureObject();
                    else
                        obj = new FieldObject();
                    obj.Name = name;
                    objects.Add(obj);
                }
                return obj;
            }
        }

        public IEnumerator<ReportObject> GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ObjectFormat
    {
        public Alignment HorizontalAlignment { get; set; }
    }

    public abstract class ReportObject
    {
        private ObjectFormat objectFormat = new ObjectFormat();

        public string Name { get; internal set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public ObjectFormat ObjectFormat
        {
            get { return objectFormat; }
        }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }

        public Font Font { get; private set; }

        public void ApplyFont(Font font)
        {
            Font = font;
        }
    }

    public class FieldObject : ReportObject
    {
        public Font Font { get; private set; }

        public void ApplyFont(Font font)
        {
            Font = font;
        }
    }

    public class PictureObject : ReportObject
    {
    }

    public class DataDefinition
    {
        private ParameterFieldDefinitions parameterFields;

        public DataDefinition(IEnumerable<ParameterFieldDefinition> fields)
        {
            parameterFields = new ParameterFieldDefinitions(fields);
        }

        public ParameterFieldDefinitions ParameterFields
        {
            get { return parameterFields; }
        }
    }

    public class ParameterFieldDefinitions : List<ParameterFieldDefinition>
    {
        public ParameterFieldDefinitions(IEnumerable<ParameterFieldDefinition> fields) : base(fields)
        {
        }

        public ParameterFieldDefinition Find(string name)
        {
            return Find(f => f.Name == name);
        }
    }

    public class ParameterFieldDefinition : IParameterField
    {
        public ParameterFieldDefinition(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public object Value { get; set; }
    }
}
