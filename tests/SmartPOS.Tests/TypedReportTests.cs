/*
 * Checks that each cached report wrapper builds the expected typed report class. It also checks
 * that every typed Parameter_ property on those reports names the same field that
 * SetParameterValue targets. Then it fills a CashBill with one data row and two parameters, points
 * SMARTPOS_PRINT_DIR at a fresh temp folder, prints, and reads back the text file named after the
 * printer to check the rendered values. The finally block restores the variable's earlier value
 * and deletes the folder, so later tests see the previous setting.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using SmartPOS.Forms.SparePartsShopForms;
using Xunit;

namespace SmartPOS.Tests
{
    public class TypedReportTests
    {
        [Fact]
        public void EachCachedWrapperCreatesItsReportAndABillPrintsThroughTheStandIn()
        {
            ICachedReport[] wrappers =
            {
                new CachedCashBill(), new CachedCardBill(), new SmartPOS.Forms.SalonForm.CachedCashBillSalon(),
                new SmartPOS.Forms.MedicalCenterForms.CachedCardBillA5MC(), new SmartPOS.Forms.MedicalCenterForms.Report.CachedMonthlyReportA5(),
                new SmartPOS.Forms.GRNForms.CachedGRNRPTA5(), new SmartPOS.bin.Debug.Report.CachedSecondPrinterCashBill()
            };
            // Select keeps the array order, so a new wrapper needs its report class name added at
            // the same position in this list.
            Assert.Equal(new[] { "CashBill", "CardBill", "CashBillSalon", "CardBillA5MC", "MonthlyReportA5", "GRNRPTA5", "SecondPrinterCashBill" },
                wrappers.Select(w => w.CreateReport().GetType().Name));
            foreach (ICachedReport wrapper in wrappers)
            {
                // Every typed Parameter_X property reaches the field that SetParameterValue("X") fills.
                ReportDocument report = wrapper.CreateReport();
                // Only public properties whose names start with Parameter_ are checked, so a
                // report that has none passes this loop without any assertion.
                foreach (PropertyInfo property in report.GetType().GetProperties().Where(p => p.Name.StartsWith("Parameter_")))
                    Assert.Equal(property.Name.Substring("Parameter_".Length), ((IParameterField)property.GetValue(report)).Name);
            }

            CashBill bill = (CashBill)new CachedCashBill().CreateReport();
            DataTable lines = new DataTable();
            lines.Columns.Add("item_name");
            lines.Columns.Add("quantity", typeof(decimal));
            lines.Columns.Add("total_price", typeof(decimal));
            lines.Rows.Add("Sugar 1kg", 2m, 500.00m);
            bill.SetDataSource(lines);
            bill.SetParameterValue("InvoiceNumber", "INV-0042");
            bill.SetParameterValue("Total", 500.00m);
            // The printer name becomes the output file name read back below, TypedReportTests.txt,
            // inside the folder from SMARTPOS_PRINT_DIR.
            bill.PrintOptions.PrinterName = "TypedReportTests";

            // A Guid in N format gives each run its own folder, so concurrent runs never read each
            // other's output.
            string folder = Path.Combine(Path.GetTempPath(), "smartpos-print-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string before = Environment.GetEnvironmentVariable("SMARTPOS_PRINT_DIR");
            Environment.SetEnvironmentVariable("SMARTPOS_PRINT_DIR", folder);
            try
            {
                bill.PrintToPrinter(1, true, 1, 100);
                string[] printed = File.ReadAllLines(Path.Combine(folder, "TypedReportTests.txt"));
                Assert.Contains("InvoiceNumber = INV-0042", printed);
                Assert.Contains("Total = 500.00", printed);
                Assert.Contains("Sugar 1kg | 2 | 500.00", printed);
            }
            finally
            {
                Environment.SetEnvironmentVariable("SMARTPOS_PRINT_DIR", before);
                Directory.Delete(folder, true);
            }
        }
    }
}
