/*
 * Rebuilds and prints a cash bill receipt for an earlier invoice with a Crystal Reports CashBill,
 * and handles a few button events of the paddy sales form. ReprintCashBill loads saved layout
 * records for the English or Sinhala bill and hands each one to SetParameterAlign. That helper
 * positions a report field and its caption label, sets their font and alignment, and hides or
 * shows them. SetTextBoxAlign then overwrites some caption texts. The report parameters are filled
 * from the invoice and the global Program.companyProfile, and the bill goes to the POS printer
 * named in Program.printerInfo. Both helpers change the report definition objects of the same
 * CashBill instance, so all layout work has to finish before PrintToPrinter runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using SmartPOS.Controler;
using SmartPOS.Forms.SettingsForms.PrintigSetting;
using SmartPOS.Forms.SparePartsShopForms;
using SmartPOS.Forms.SupperMarketForms;

namespace SmartPOS.Forms
{
    public partial class PaddySalesForm : Form
    {
        /// <summary>
        /// Produces a printed page and returns nothing. table becomes the report's line-item data
        /// source, while lastInvoiceDetails supplies the header, the totals and the invoice number
        /// used for the barcode.
        /// </summary>
        private void ReprintCashBill(InvoiceBillDetails lastInvoiceDetails, DataTable table)
        {
            CrystalDecisions.Windows.Forms.CrystalReportViewer reportViewerForBill =
                new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            BillPrintingControler billPrintingControler = new BillPrintingControler();

            List<BillMargingInfo> billMarginInf;
            // The language flag picks which saved layout set is loaded. Both sets are looked up
            // below by the same Value_Name keys, so each set's rows must carry those exact key
            // strings.
            if (Program.companyProfile.IsEnglish)
            {
                billMarginInf =
                    billPrintingControler.LoadBillSetingDataForSelectedObject("Supper_Market_Cash_Bill_English");
            }
            else
            {
                billMarginInf =
                    billPrintingControler.LoadBillSetingDataForSelectedObject("Supper_Market_Cash_Bill_Sinhala");
            }

            
            CashBill bill = new CashBill();
            // Reassigns the form-level saleCont field with a new SalesControler.
            saleCont = new SalesControler();
            bool IsDueAmount;

            // IsDueAmount is true only when the payment is below the total. For example, a total
            // of 1500 with 1000 paid gives true, and the balance label reads as a due amount.
            // Equal or higher payment gives false and keeps the configured label.
            if (lastInvoiceDetails.PayAmount >= lastInvoiceDetails.TotalAmount)
                IsDueAmount = false;
            else
                IsDueAmount = true;

            // The dialog is never shown. Only its PrinterSettings are read below to list the paper
            // sizes that can be matched against the configured POS paper name.
            PrintDialog printDialog = new PrintDialog();

            bill.SetDataSource(table);
            // The image path is a plain concatenation with no separator added, so CompanyImage
            // must start with one. For example, "\logo.png" under "C:\App" gives
            // "C:\App\logo.png".
            string imagePath = Directory.GetCurrentDirectory() + Program.companyProfile.CompanyImage;

            // Each call pairs a report field name ending in 1 with the layout record whose
            // Value_Name matches. List.Find returns null when nothing matches, and
            // SetParameterAlign reads that record's members, so every key used here must exist in
            // the loaded layout.
            SetParameterAlign(bill, "CompanyName1",
                billMarginInf.Find(x => x.Value_Name == "Company Name"));
            SetParameterAlign(bill, "CompanyAddress1",
                billMarginInf.Find(x => x.Value_Name == "Company Address"));

            SetParameterAlign(bill, "CompanyMobile1",
                billMarginInf.Find(x => x.Value_Name == "Company MobileNo"));
            SetParameterAlign(bill, "InvoiceNumber1",
                billMarginInf.Find(x => x.Value_Name == "Invoice No"));
            SetParameterAlign(bill, "TableName1",
                billMarginInf.Find(x => x.Value_Name == "Table Name"));

            SetParameterAlign(bill, "Casher1",
                billMarginInf.Find(x => x.Value_Name == "Casher"));
            SetParameterAlign(bill, "ParameterDate1",
                billMarginInf.Find(x => x.Value_Name == "Date"));

            SetParameterAlign(bill, "ParameterTime1",
                billMarginInf.Find(x => x.Value_Name == "Time"));

            SetParameterAlign(bill, "SubTotal1",
                billMarginInf.Find(x => x.Value_Name == "Sub Total"));
            SetParameterAlign(bill, "Tax1",
                billMarginInf.Find(x => x.Value_Name == "Tax"));

            SetParameterAlign(bill, "NetTotal1",
                billMarginInf.Find(x => x.Value_Name == "Net Total"));
            SetParameterAlign(bill, "Discount1",
                billMarginInf.Find(x => x.Value_Name == "Discoun"));
            SetParameterAlign(bill, "Total1",
                billMarginInf.Find(x => x.Value_Name == "Total"));
            SetParameterAlign(bill, "CashPay1",
                billMarginInf.Find(x => x.Value_Name == "Pay Amount"));

            SetParameterAlign(bill, "Balance1",
                billMarginInf.Find(x => x.Value_Name == "Balance Amount"));

            SetParameterAlign(bill, "Barcode1",
                billMarginInf.Find(x => x.Value_Name == "BarCode"));
            SetParameterAlign(bill, "Message1",
                billMarginInf.Find(x => x.Value_Name == "Message"));

            SetParameterAlign(bill, "SoftwareCompanyName1",
                billMarginInf.Find(x => x.Value_Name == "Software Company Name"));
            SetParameterAlign(bill, "SoftwareCompanyNo1",
                billMarginInf.Find(x => x.Value_Name == "Software Company Mobile"));

            // Picture layout is applied only when a company image is configured. Otherwise the
            // Picture1 object keeps its design-time placement.
            if (Program.companyProfile.CompanyImage != "")
                SetParameterAlign(bill, "Picture1",
                    billMarginInf.Find(x => x.Value_Name == "Image"));

            string message = string.Empty;

            // These caption overrides must come after the SetParameterAlign calls, because
            // SetParameterAlign writes Lable_Name into each label. Run earlier, the due-amount
            // caption on lblBalance1 would be replaced by the configured label.
            if (Program.companyProfile.IsEnglish)
            {
                // SetTextBoxAlign adds the "lbl" prefix itself, so these calls address lblPrice,
                // lblSpPrice, lblQnt, lblTotal and lblItemCount in the report.
                SetTextBoxAlign(bill, "Price", "Lb: Price");
                SetTextBoxAlign(bill, "SpPrice", "Sp: Price");
                SetTextBoxAlign(bill, "Qnt", "Qnt");
                SetTextBoxAlign(bill, "Total", "Total");
                SetTextBoxAlign(bill, "ItemCount", "Item Count :");

                if (IsDueAmount)
                {
                    SetTextBoxAlign(bill, "Balance1", "Due Amount :");
                }
                message = "Thank you Come Agin!";
            }
            else
            {
                // The same five captions and the due-amount caption, given in Sinhala for the
                // non-English layout.
                SetTextBoxAlign(bill, "Price", "සදහන් මිල");
                SetTextBoxAlign(bill, "SpPrice", "අපේ මිල");
                SetTextBoxAlign(bill, "Qnt", "ගණන");
                SetTextBoxAlign(bill, "Total", "එකතුව");
                SetTextBoxAlign(bill, "ItemCount", "අයිතම සංඛ්\u200Dයාව :");

                if (IsDueAmount)
                {
                    SetTextBoxAlign(bill, "Balance1", "ණය මුදල :");
                }
                message = "ස්තුතීයි නැවත එන්න!";
            }

            // Parameter names here have no trailing 1. They feed values into the fields that
            // SetParameterAlign positioned under the matching names ending in 1.
            bill.SetParameterValue("CompanyName", Program.companyProfile.CompanyName);
            bill.SetParameterValue("CompanyAddress", Program.companyProfile.Address);
            bill.SetParameterValue("CompanyMobile", Program.companyProfile.MobileNo);
            bill.SetParameterValue("InvoiceNumber", lastInvoiceDetails.InvoiceNumber);

            // An empty customer name prints the fixed fallback text in the TableName field instead
            // of a blank.
            if (lastInvoiceDetails.CustName != "")
                bill.SetParameterValue("TableName", lastInvoiceDetails.CustName);
            else
                bill.SetParameterValue("TableName", "Walking Customer");

            bill.SetParameterValue("Casher", lastInvoiceDetails.BillUser);
            // Date and time are turned into text with the current culture's short date and time
            // patterns.
            bill.SetParameterValue("ParameterDate", lastInvoiceDetails.BillDateTime.ToShortDateString());
            bill.SetParameterValue("ParameterTime", lastInvoiceDetails.BillDateTime.ToShortTimeString());
            bill.SetParameterValue("SubTotal", lastInvoiceDetails.SubTotalAmount);
            bill.SetParameterValue("Tax", lastInvoiceDetails.TAX);
            bill.SetParameterValue("NetTotal", lastInvoiceDetails.NetTotalAmount);
            // The discount is negated for display, so a stored discount of 200 prints as -200 on
            // the bill.
            bill.SetParameterValue("Discount", lastInvoiceDetails.DiscountAmount * -1);
            bill.SetParameterValue("Total", lastInvoiceDetails.TotalAmount);
            bill.SetParameterValue("CashPay", lastInvoiceDetails.PayAmount);
            bill.SetParameterValue("Balance", lastInvoiceDetails.BalenceAmoun);
            // The invoice number also feeds the Barcode parameter. SetParameterAlign gives the
            // Barcode1 field a barcode font, so the same text prints as bars.
            bill.SetParameterValue("Barcode", lastInvoiceDetails.InvoiceNumber);
            bill.SetParameterValue("Message", message);
            bill.SetParameterValue("SoftwareCompanyName", Program.companyProfile.SoftName);
            bill.SetParameterValue("SoftwareCompanyNo", Program.companyProfile.SoftMobileNo);
            // The Image parameter receives the full image path when a company image is set, and an
            // empty string otherwise.
            if (Program.companyProfile.CompanyImage != "")
                bill.SetParameterValue("Image", imagePath);
            else
                bill.SetParameterValue("Image", "");

            reportViewerForBill.ReportSource = bill;

            string prmPaperName = Program.printerInfo.POSpaperSize;
            // paperKind stays 0 when no listed paper size matches POSpaperSize, and that 0 is then
            // cast as it is.
            int paperKind = 0;
            for (int i = 0; i <= printDialog.PrinterSettings.PaperSizes.Count - 1; ++i)
            {
                if (printDialog.PrinterSettings.PaperSizes[i].ToString() == prmPaperName)
                {
                    // The paper's numeric kind (RawKind, which Mono's PaperSize has too) of the
                    // matching System.Drawing.Printing.PaperSize entry is later cast to the
                    // Crystal PaperSize enum. Matching is by the exact ToString() text against
                    // POSpaperSize.
                    paperKind = printDialog.PrinterSettings.PaperSizes[i].RawKind;
                    break;
                }
            }

            // Output goes to the configured POS printer by name. The paper kind found above comes
            // from the dialog's PrinterSettings list.
            bill.PrintOptions.PrinterName = Program.printerInfo.POSprinterName;
            bill.PrintOptions.PaperSize = (PaperSize) paperKind;

            // Prints one collated copy, covering pages 1 to 100 of the report, then frees the
            // report's print job.
            bill.PrintToPrinter(1, true, 1, 100);
            bill.Dispose();
        }

        /// <summary>
        /// Only replaces the Text of the report text object named "lbl" plus TextName. It does not
        /// change position or alignment. The cast throws InvalidCastException if that object is not
        /// a TextObject.
        /// </summary>
        private void SetTextBoxAlign(ReportDocument c, String TextName, String TextValue)
        {
            CrystalDecisions.CrystalReports.Engine.ReportObject reportlabel =
                c.ReportDefinition.ReportObjects["lbl" + TextName];
            TextObject label = (TextObject) reportlabel;
            label.Text = TextValue;
        }

        /// <summary>
        /// Applies one layout record to the report. "Picture1" positions only the picture object.
        /// Every other name positions a FieldObject and also its caption TextObject named "lbl"
        /// plus paraName, so both objects must exist in the report.
        /// </summary>
        private void SetParameterAlign(ReportDocument c, string paraName, BillMargingInfo billMarginInfo)
        {
            if (paraName == "Picture1")
            {
                CrystalDecisions.CrystalReports.Engine.ReportObject reportObject =
                    c.ReportDefinition.ReportObjects[paraName];
                PictureObject picture = (PictureObject) reportObject;

                // The casts to int truncate fractional layout values, so a stored 120.7 becomes
                // 120.
                picture.Left = (int)billMarginInfo.Left_Margin;
                picture.Top = (int)billMarginInfo.Top_Margin;
                picture.Height = (int)billMarginInfo.Hight;
                // An Align value other than the four handled strings leaves the picture's existing
                // alignment unchanged.
                if (billMarginInfo.Align == "Left")
                    picture.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                else if (billMarginInfo.Align == "Right")
                    picture.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                else if (billMarginInfo.Align == "Center")
                    picture.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                else if (billMarginInfo.Align == "Justified")
                    picture.ObjectFormat.HorizontalAlignment = Alignment.Justified;

                // Need_To_Print equal to 0 hides the object by setting its width to 0. Any other
                // value restores the stored width.
                if (billMarginInfo.Need_To_Print == 0)
                    picture.Width = 0;
                else
                    picture.Width = (int) billMarginInfo.Width;
            }
            else
            {
                CrystalDecisions.CrystalReports.Engine.ReportObject reportObject =
                    c.ReportDefinition.ReportObjects[paraName];
                FieldObject field = (FieldObject) reportObject;
                field.Left = (int)billMarginInfo.Left_Margin;
                field.Top = (int)billMarginInfo.Top_Margin;
                field.Height = (int)billMarginInfo.Hight;
                // Barcode1 gets the "Free 3 of 9" font so its text renders as barcode bars. Every
                // other field uses Consolas. A FontStyle other than Regular, Bold or Italic
                // applies no font at all and keeps the design font.
                if (paraName == "Barcode1")
                {
                    if (billMarginInfo.FontStyle == "Regular")
                        field.ApplyFont(new Font("Free 3 of 9", billMarginInfo.FontSize, FontStyle.Regular));
                    else if (billMarginInfo.FontStyle == "Bold")
                        field.ApplyFont(new Font("Free 3 of 9", billMarginInfo.FontSize, FontStyle.Bold));
                    else if (billMarginInfo.FontStyle == "Italic")
                        field.ApplyFont(new Font("Free 3 of 9", billMarginInfo.FontSize, FontStyle.Italic));
                }
                else
                {
                    if (billMarginInfo.FontStyle == "Regular")
                        field.ApplyFont(new Font("Consolas", billMarginInfo.FontSize, FontStyle.Regular));
                    else if (billMarginInfo.FontStyle == "Bold")
                        field.ApplyFont(new Font("Consolas", billMarginInfo.FontSize, FontStyle.Bold));
                    else if (billMarginInfo.FontStyle == "Italic")
                        field.ApplyFont(new Font("Consolas", billMarginInfo.FontSize, FontStyle.Italic));
                }

                // Field alignment reads Align, while the caption label further down reads its own
                // Label_Align value.
                if (billMarginInfo.Align == "Left")
                    field.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                else if (billMarginInfo.Align == "Right")
                    field.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                else if (billMarginInfo.Align == "Center")
                    field.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                else if (billMarginInfo.Align == "Justified")
                    field.ObjectFormat.HorizontalAlignment = Alignment.Justified;

               
                // Hides the field by zero width when Need_To_Print is 0, the same way as the
                // picture branch.
                if (billMarginInfo.Need_To_Print == 0)
                    field.Width = 0;
                else
                    field.Width = (int)billMarginInfo.Width;

                // The caption label takes its position from the separate Lbl_ margins but shares
                // the field's Hight, so a field and its caption are the same height.
                CrystalDecisions.CrystalReports.Engine.ReportObject reportlabel =
                    c.ReportDefinition.ReportObjects["lbl" + paraName];
                TextObject label = (TextObject) reportlabel;
                label.Left = (int)billMarginInfo.Lbl_Left_Margin;
                label.Top = (int)billMarginInfo.Lbl_Top_Margin;
                label.Height = (int)billMarginInfo.Hight;

                // The label is hidden together with its field whenever Need_To_Print is 0, so a
                // disabled row leaves neither value nor caption visible.
                if (billMarginInfo.Need_To_Print == 0)
                {
                    label.Width = 0;
                }
                else
                {
                    label.Width = (int)billMarginInfo.Lbl_Width;
                }
                // The configured caption overwrites the label text. Later SetTextBoxAlign calls in
                // ReprintCashBill can still replace it, as with the due-amount caption.
                label.Text = billMarginInfo.Lable_Name;

                // The Barcode1 caption label gets the same barcode font choice as its field.
                if (paraName == "Barcode1")
                {
                    if (billMarginInfo.FontStyle == "Regular")
                        label.ApplyFont(new Font("Free 3 of 9", billMarginInfo.FontSize, FontStyle.Regular));
                    else if (billMarginInfo.FontStyle == "Bold")
                        label.ApplyFont(new Font("Free 3 of 9", billMarginInfo.FontSize, FontStyle.Bold));
                    else if (billMarginInfo.FontStyle == "Italic")
                        label.ApplyFont(new Font("Free 3 of 9", billMarginInfo.FontSize, FontStyle.Italic));
                }
                else
                {
                    if (billMarginInfo.FontStyle == "Regular")
                        label.ApplyFont(new Font("Consolas", billMarginInfo.FontSize, FontStyle.Regular));
                    else if (billMarginInfo.FontStyle == "Bold")
                        label.ApplyFont(new Font("Consolas", billMarginInfo.FontSize, FontStyle.Bold));
                    else if (billMarginInfo.FontStyle == "Italic")
                        label.ApplyFont(new Font("Consolas", billMarginInfo.FontSize, FontStyle.Italic));
                }

                // Label alignment strings outside the four handled values leave the label's design
                // alignment in place.
                if (billMarginInfo.Label_Align == "Left")
                    label.ObjectFormat.HorizontalAlignment = Alignment.LeftAlign;
                else if (billMarginInfo.Label_Align == "Right")
                    label.ObjectFormat.HorizontalAlignment = Alignment.RightAlign;
                else if (billMarginInfo.Label_Align == "Center")
                    label.ObjectFormat.HorizontalAlignment = Alignment.HorizontalCenterAlign;
                else if (billMarginInfo.Label_Align == "Justified")
                    label.ObjectFormat.HorizontalAlignment = Alignment.Justified;
            }
        }

        // Add New Product
        private void btnAddnewProduct_Click(object sender, EventArgs e)
        {
            // Permission 21 for the user's job role gates the product dialog. Without it, only a
            // warning box is shown.
            ComFuntion = new CommonFuntion();
            if (ComFuntion.CheckPermission(Program.userDetails.JobRole, 21))
            {
                AddNewSupperMarketProduct addNewItem = new AddNewSupperMarketProduct();
                // The dialog is modal, so the item list and name combo are reloaded only after it
                // closes, which lets a product added there be found at once. Focus then returns to
                // the code box.
                addNewItem.ShowDialog();
                addNewItem.Dispose();
                GetAllitems();
                ComboItemName();
                txtCode.Focus();
            }
            else
            {
                MessageBox.Show("You don't have access to Add New Product ID = 21."
                    , "Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        //Add new Product tooltip
        private void btnAddnewProduct_MouseEnter(object sender, EventArgs e)
        {
            // The sender is cast with as, so any sender that is not a Button is ignored. The
            // tooltip text is set again on each mouse enter.
            Button btn = sender as Button;
            if (btn != null)
            {
                toolTip.SetToolTip(btn, "Add New Product.");
            }
        }

        //Print Last Bill tooltip
        private void btnLastBill_MouseEnter(object sender, EventArgs e)
        {
            // Same pattern as the add-product tooltip, with the last-bill text.
            Button btn = sender as Button;
            if (btn != null)
            {
                toolTip.SetToolTip(btn, "Print Last Bill.");
            }
        }

        //Cash payment tooltip
        private void btnCashPay_MouseEnter(object sender, EventArgs e)
        {
            // Same pattern again, with the cash payment text.
            Button btn = sender as Button;
            if (btn != null)
            {
                toolTip.SetToolTip(btn, "Cash payment.");
            }
        }
    }
}
