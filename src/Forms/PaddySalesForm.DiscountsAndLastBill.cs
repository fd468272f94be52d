/*
 * Handles a sales form's bill adjustments, item picking, grid price edits and last-bill
 * reprinting. The discount boxes and the card-fee and tax check boxes share the fields
 * NetTotalAmount, TotalAmount, CardPaymentFee and TAX with the total labels, and each change
 * writes these back before calling GetFullTotalPrice. Picking an item by name fills the entry
 * boxes from itemsTable, and IsWholesale chooses whether its wholesale or special price is used.
 * Grid edits to the labelled or special price are saved through SalesControler only when the
 * user's job role passes permission 22 and the matching system setting is on. The last-bill button
 * reloads the newest invoice and, for card payments, builds a Crystal report from stored layout
 * settings and sends it straight to the POS printer.
 */
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using SmartPOS.Forms.SettingsForms.PrintigSetting;
using SmartPOS.Forms.SupperMarketForms;

namespace SmartPOS.Forms
{
    public partial class PaddySalesForm : Form
    {
        /// <summary>
        /// Removes every dt row whose ID matches, renumbers the rest and rebinds the grid; removing
        /// an ID that is not present changes no rows but still renumbers, rebinds and refocuses.
        /// </summary>
        private void DeleteItemFromDt(int ItemID)
        {
            // The filter compares ID with a quoted value, so an ItemID of 7 builds the expression
            // ID = '7'.
            DataRow[] rows = dt.Select("ID = '" + ItemID + "'");
            foreach (DataRow row in rows)
                dt.Rows.Remove(row);

            // Renumbering keeps the count column a gapless 1..n after a removal; for example,
            // deleting the second of three rows turns counts 1, 3 into 1, 2.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                dt.Rows[i]["count"] = i + 1;
            }

            gridDataDetails.AutoGenerateColumns = false;
            gridDataDetails.DataSource = dt;
            gridDataDetails.ClearSelection();
            txtCode.Focus();
            GetFullTotalPrice();
        }
        private void txtItemName_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (txtItemName.Text != "")
            {
                DataTable itemDetailTable = new DataTable();
            }
        }
        private void txtDiscount_TextChanged(object sender, EventArgs e)
        {
            // Only a non-empty entry that IsValidDecimalNo accepts is used; an empty box leaves
            // the totals and labels as they are.
            ComFuntion = new SmartPOS.Controler.CommonFuntion();
            if (txtDiscount.Text != "")
            {
                if (ComFuntion.IsValidDecimalNo(txtDiscount.Text))
                {
                    decimal Discpuntvalue = decimal.Parse(txtDiscount.Text);
                    DiscountAmount = decimal.Parse(txtDiscount.Text);

                    // The fee and tax are read back from their labels, so those labels must always
                    // hold parseable text. A zero formatted with "#.00" shows as ".00", which
                    // decimal.Parse reads as 0.
                    decimal CardPayFee = decimal.Parse(lblCardPayFee.Text);
                    decimal Tax = decimal.Parse(lblTAX.Text);

                    // Net is rebuilt from its parts on every change instead of being adjusted, so
                    // retyping a discount cannot compound. With subtotal 1000, fee 20 and tax 50,
                    // net is 1070, and a discount of 70 gives a total of 1000.00.
                    NetTotalAmount = SubTotalAmount + CardPayFee + Tax;

                    lblNetTot.Text = NetTotalAmount.ToString("#.00");

                    TotalAmount = NetTotalAmount - Discpuntvalue;
                    lblTotAmount.Text = TotalAmount.ToString("#.00");
                }
                else
                {
                    MessageBox.Show("please enter numeric.");
                }
            }
        }
        private void txtDiscountPer_TextChanged(object sender, EventArgs e)
        {
            // A percentage is turned into an amount and written into txtDiscount. That assignment
            // raises txtDiscount_TextChanged, which does the actual total arithmetic.
            ComFuntion = new SmartPOS.Controler.CommonFuntion();

            if (txtDiscountPer.Text != "")
            {
                if (ComFuntion.IsValidDecimalNo(txtDiscountPer.Text))
                {
                    decimal Percentvalue = decimal.Parse(txtDiscountPer.Text);

                    // Worked example: a net total of 1070 at 10 percent gives 107, which is
                    // written as "107.00". The percentage is taken of NetTotalAmount as it stands
                    // before the discount is applied.
                    decimal Discpuntvalue = (NetTotalAmount * Percentvalue) / 100;
                    txtDiscount.Text = Discpuntvalue.ToString("#.00");
                }
                else
                {
                    MessageBox.Show("please enter numeric.");
                }
            }
            else
            {
                // Clearing the percentage box falls back to GetFullTotalPrice; txtDiscount keeps
                // whatever amount it last held.
                GetFullTotalPrice();
            }
        }
        private void checkCardPayFee_CheckedChanged(object sender, EventArgs e)
        {
            // AddCardPaymentFee records the choice for code elsewhere. The fee is a percentage of
            // TotalAmount taken from the system charges, so a total of 1000 at a rate of 2 gives
            // 20, which is added to the net.
            if (checkCardPayFee.Checked == true)
            {
                AddCardPaymentFee = true;
                CardPaymentFee = (TotalAmount * Program.systemChagesInfo.CardPaymentFee) / 100;
                NetTotalAmount += CardPaymentFee;
                lblCardPayFee.Text = CardPaymentFee.ToString("#.00");
                lblTotAmount.Text = NetTotalAmount.ToString("#.00");
                // The percentage box is cleared so an old percentage is not applied on top of the
                // new net. Clearing it raises txtDiscountPer_TextChanged, which calls
                // GetFullTotalPrice once more.
                txtDiscountPer.Text = "";
                GetFullTotalPrice();
            }
            else
            {
                AddCardPaymentFee = false;
                // The fee stored when the box was ticked is subtracted before it is zeroed; doing
                // these in the other order would leave the net unchanged.
                NetTotalAmount = NetTotalAmount - CardPaymentFee;
                CardPaymentFee = 0;
                lblCardPayFee.Text = CardPaymentFee.ToString("#.00");
                lblTotAmount.Text = NetTotalAmount.ToString("#.00");
                txtDiscountPer.Text = "";
                GetFullTotalPrice();
            }
        }
        private void checkTax_CheckedChanged(object sender, EventArgs e)
        {
            if (checkTax.Checked == true)
            {
                AddTAX = true;
                // Tax follows the same pattern as the card fee: a percentage of TotalAmount from
                // the system charges, added to the net. Unlike the card fee, the percentage box is
                // not cleared here.
                TAX = (TotalAmount * Program.systemChagesInfo.TAX) / 100;
                NetTotalAmount += TAX;
                lblTAX.Text = TAX.ToString("#.00");
                lblTotAmount.Text = NetTotalAmount.ToString("#.00");
                GetFullTotalPrice();
            }
            else
            {
                AddTAX = false;
                // The stored TAX is removed from the net before it is reset to 0, which mirrors
                // how the card fee is removed.
                NetTotalAmount = NetTotalAmount - TAX;
                TAX = 0;
                lblTAX.Text = TAX.ToString("#.00");
                lblTotAmount.Text = NetTotalAmount.ToString("#.00");
                GetFullTotalPrice();
            }
        }
        /// <summary>
        /// Both discount boxes pass keys to ShortCutKey and also to GridShortCutKey.
        /// </summary>
        private void txtDiscountPer_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
            GridShortCutKey(sender, e);
        }
        private void txtDiscount_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
            GridShortCutKey(sender, e);
        }
        private void checkCardPayFee_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
        }
        private void checkTax_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
        }
        /// <summary>
        /// Escape asks for confirmation before closing. On Yes, the current invoice number and code
        /// are passed to UpdateNextInvoiceNumber with true, and the customer display is reset to
        /// 0.00 when it is enabled.
        /// </summary>
        private void BtnClose_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (MessageBox.Show("Do You Want to Exit?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    saleCont.UpdateNextInvoiceNumber(invoiceInfo.InvNumber, invoiceInfo.InvCode, true);
                    if (Program.systemSettingInfo.CustomerDisplay) Program.ShowLabelAndData(0, "0.00");
                    this.Close();
                }
            }
        }
        /// <summary>
        /// Return loads the selected item into the entry boxes, and any other key goes to
        /// ShortCutKey.
        /// </summary>
        private void txtItemName_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Index 0 is never loaded, so the first list entry cannot be picked with Return.
                if (txtItemName.SelectedIndex > 0)
                {
                    int Itemid = int.Parse(txtItemName.SelectedValue.ToString());
                    if (Itemid > 0)
                    {
                        // Each matching row overwrites the boxes, so the last match wins. The
                        // price box starts with the unit price that IsWholesale selects.
                        DataRow[] itemRows = itemsTable.Select("ID = '" + Itemid + "'");
                        if (itemRows.Length > 0)
                        {
                            foreach (DataRow itemRow in itemRows)
                            {
                                txtCode.Text = itemRow["ID"].ToString();
                                txtLabPrice.Text = itemRow["labled_price"].ToString();
                                if (IsWholesale)
                                    txtSpecPrice.Text = itemRow["wholesale_price"].ToString();
                                else
                                    txtSpecPrice.Text = itemRow["special_price"].ToString();

                                txtTotPrice.Text = txtSpecPrice.Text;
                                txtInStock.Text = itemRow["InStock"].ToString();
                                txtReoder.Text = itemRow["ReOder"].ToString();
                                txtBuyingCost.Text = itemRow["buying_cost"].ToString();

                                // Both stock fields must hold decimal text, or Parse throws. The
                                // colour compares stock with the reorder level: stock 5 with a
                                // reorder level of 10 shows red, equal values show yellow, and
                                // higher stock shows green.
                                decimal InStock = decimal.Parse(txtInStock.Text);
                                decimal ReOder = decimal.Parse(txtReoder.Text);
                                if (InStock > ReOder)
                                {
                                    txtReoder.BackColor = Color.Green;
                                }
                                else if (InStock == ReOder)
                                {
                                    txtReoder.BackColor = Color.Yellow;
                                }
                                else if (InStock < ReOder)
                                {
                                    txtReoder.BackColor = Color.Red;
                                }
                            }
                            // Quantity defaults to 1 and takes focus, ready for the next entry
                            // step.
                            txtQnt.Enabled = true;
                            txtQnt.Text = "1";
                            txtQnt.Focus();
                        }
                        else
                        {
                            MessageBox.Show("Invalide Item Code.");
                        }
                    }
                }
            }
            else
            {
                ShortCutKey(sender, e);
            }
        }
        /// <summary>
        /// The focused box is highlighted yellow, and when the program is not in English mode the
        /// keyboard switches to the si-LK input language for typing item names.
        /// </summary>
        private void txtItemName_Enter(object sender, EventArgs e)
        {
            Control fc = sender as Control;
            if (fc != null)
            {
                fc.BackColor = Color.Yellow;
            }

            if (Program.IsEng == false)
            {
                Application.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("si-LK"));
            }
        }
        private void txtItemName_Leave(object sender, EventArgs e)
        {
            Control fc = sender as Control;
            if (fc != null)
            {
                fc.BackColor = Color.White;
            }

            // Leaving the box restores the white background and, in non-English mode, switches
            // input back to en-us, which pairs with the switch made in txtItemName_Enter.
            if (Program.IsEng == false)
            {
                Application.CurrentInputLanguage = InputLanguage.FromCulture(new CultureInfo("en-us"));
            }
        }
        /// <summary>
        /// IsWholesale decides which price column txtItemName_KeyDown_1 reads and which update
        /// gridDataDetails_CellEndEdit calls; the caption is renamed to match.
        /// </summary>
        private void chkWholesale_CheckedChanged(object sender, EventArgs e)
        {
            if (chkWholesale.Checked)
            {
                IsWholesale = true;
                lblSpecialPrice.Text = "Wholesale Price";
            }
            else
            {
                IsWholesale = false;
                lblSpecialPrice.Text = "Special Price";
            }
        }
        private void chkWholesale_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                txtCode.Focus();
            }
            ShortCutKey(sender, e);
        }
        private void gridDataDetails_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Controllers are created fresh for each edit. The edited value, the row's ID and the
            // column index decide whether a price is written to storage.
            ComFuntion = new SmartPOS.Controler.CommonFuntion();
            saleCont = new SalesControler();
            settingCont = new SettingsForms.SettingController();

            string changeValue = gridDataDetails.CurrentCell.Value.ToString();
            int i = gridDataDetails.CurrentRow.Index;
            int r = gridDataDetails.CurrentCell.ColumnIndex;
            string product_id = gridDataDetails.Rows[i].Cells["ID"].Value.ToString();

            // The special price column holds the wholesale price in wholesale mode; edits to
            // columns before the labelled price only return focus to the code box.
            if (r >= labled_price.Index)
            {
                // Permission 22 is checked again here, after the cell-enter check, before any
                // price is saved.
                if (ComFuntion.CheckPermission(Program.userDetails.JobRole, 22))
                {
                    if (r == special_price.Index)
                    {
                        if (IsWholesale)
                        {
                            if (Program.systemSettingInfo.UpdatetheWholesaleprice)
                            {
                                // Each price update also depends on its own system setting; with
                                // the setting off the edit stays in the grid only.
                                saleCont.UpdateWholesalPrice(product_id, changeValue);
                            }
                        }
                        else
                        {
                            if (Program.systemSettingInfo.UpdatetheSpecialprice)
                            {
                                saleCont.UpdateSpecialPrice(product_id, changeValue);
                            }
                        }
                    }
                    if (r == labled_price.Index)
                    {
                        if (Program.systemSettingInfo.UpdatetheLableprice)
                        {
                            saleCont.UpdateLablePrice(product_id, changeValue);
                            // A labelled-price change is followed by UpdateSacleExport, which the
                            // special and wholesale price updates do not call.
                            settingCont.UpdateSacleExport();
                        }
                    }
                    gridDataDetails.ClearSelection();
                    txtCode.Focus();
                }
                else
                {
                    MessageBox.Show("You can't access.");
                }
            }
            else
            {
                gridDataDetails.ClearSelection();
                txtCode.Focus();
            }
        }
        private void btnCashPay_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
        }
        private void btnCardPay_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
        }
        private void button2_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
        }
        /// <summary>
        /// Only the labelled and special price cells are unlocked, and only for job roles passing
        /// permission 22. Other users get a warning, a read-only cell, and focus moved back to the
        /// code box.
        /// </summary>
        private void gridDataDetails_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == labled_price.Index || e.ColumnIndex == special_price.Index)
                {
                    if (ComFuntion.CheckPermission(Program.userDetails.JobRole, 22))
                    {
                        gridDataDetails[e.ColumnIndex, e.RowIndex].ReadOnly = false;
                    }
                    else
                    {
                        MessageBox.Show("You don't have access to Edit Product Details ID = 22.", "Permission Denied", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        gridDataDetails[e.ColumnIndex, e.RowIndex].ReadOnly = true;
                        gridDataDetails.ClearSelection();
                        txtCode.Focus();
                    }
                }
            }
        }
        /// <summary>
        /// The newest bill ID drives both the header and the line table. A payMethod other than
        /// "Cash" or "Card" reprints nothing.
        /// </summary>
        private void btnLastBill_Click(object sender, EventArgs e)
        {
            int InvID = saleCont.GetLastBillID();
            InvoiceBillDetails lastInvoiceDetails = saleCont.GetLastBillDetails(InvID);
            DataTable table = saleCont.GetSuppermarketBill(InvID);
            if (lastInvoiceDetails.payMethod == "Cash")
            {
                ReprintCashBill(lastInvoiceDetails, table);
            }
            else if (lastInvoiceDetails.payMethod == "Card")
            {
                ReprintCardBill(lastInvoiceDetails, table);
            }
        }
        /// <summary>
        /// Builds the card bill report from the stored invoice and its lines and sends it straight
        /// to the configured POS printer.
        /// </summary>
        private void ReprintCardBill(InvoiceBillDetails lastInvoiceDetails, DataTable table)
        {
            CrystalDecisions.Windows.Forms.CrystalReportViewer reportViewerForBill = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            SettingsForms.PrintigSetting.BillPrintingControler PrintSettingOper = new BillPrintingControler();
            List<BillMargingInfo> BillSetting;
            // Layout settings are loaded from the English or Sinhala card-bill profile according
            // to the company language.
            if (Program.companyProfile.IsEnglish)
            {
                BillSetting = PrintSettingOper.LoadBillSetingDataForSelectedObject("Supper_Market_Card_Bill_English");
            }
            else
            {
                BillSetting = PrintSettingOper.LoadBillSetingDataForSelectedObject("Supper_Market_Card_Bill_Sinhala");
            }
            SmartPOS.Forms.SparePartsShopForms.CardBill bill = new SparePartsShopForms.CardBill();
            saleCont = new SalesControler();
            bool IsDueAmount;
            // A due amount is shown only when less was paid than the total; paying 900 against a
            // total of 1000 adds the due caption.
            if (lastInvoiceDetails.PayAmount >= lastInvoiceDetails.TotalAmount)
                IsDueAmount = false;
            else
                IsDueAmount = true;
            PrintDialog pdl = new PrintDialog();

            bill.SetDataSource(table);

            // CompanyImage is appended to the current directory with no separator added between
            // them.
            string picpath = Directory.GetCurrentDirectory() + Program.companyProfile.CompanyImage;
            // Each ...1 report object is aligned using the layout row whose Value_Name matches.
            // List.Find returns null when no row has that name, and that null is passed on to
            // SetParameterAlign.
            SetParameterAlign(bill, "CompanyName1", BillSetting.Find(x => x.Value_Name == "Company Name"));
            SetParameterAlign(bill, "CompanyAddress1", BillSetting.Find(x => x.Value_Name == "Company Address"));
            SetParameterAlign(bill, "CompanyMobile1", BillSetting.Find(x => x.Value_Name == "Company MobileNo"));
            SetParameterAlign(bill, "InvoiceNumber1", BillSetting.Find(x => x.Value_Name == "Invoice No"));
            SetParameterAlign(bill, "TableName1", BillSetting.Find(x => x.Value_Name == "Table Name"));
            SetParameterAlign(bill, "Casher1", BillSetting.Find(x => x.Value_Name == "Casher"));
            SetParameterAlign(bill, "ParameterDate1", BillSetting.Find(x => x.Value_Name == "Date"));
            SetParameterAlign(bill, "ParameterTime1", BillSetting.Find(x => x.Value_Name == "Time"));
            SetParameterAlign(bill, "SubTotal1", BillSetting.Find(x => x.Value_Name == "Sub Total"));
            SetParameterAlign(bill, "CardPayFee1", BillSetting.Find(x => x.Value_Name == "Card Pay Fee"));
            SetParameterAlign(bill, "Tax1", BillSetting.Find(x => x.Value_Name == "Tax"));
            SetParameterAlign(bill, "NetTotal1", BillSetting.Find(x => x.Value_Name == "Net Total"));
            SetParameterAlign(bill, "Discount1", BillSetting.Find(x => x.Value_Name == "Discoun"));
            SetParameterAlign(bill, "Total1", BillSetting.Find(x => x.Value_Name == "Total"));
            SetParameterAlign(bill, "CashPay1", BillSetting.Find(x => x.Value_Name == "Pay Amount"));
            SetParameterAlign(bill, "Barcode1", BillSetting.Find(x => x.Value_Name == "BarCode"));
            SetParameterAlign(bill, "Message1", BillSetting.Find(x => x.Value_Name == "Message"));
            SetParameterAlign(bill, "SoftwareCompanyName1", BillSetting.Find(x => x.Value_Name == "Software Company Name"));
            SetParameterAlign(bill, "SoftwareCompanyNo1", BillSetting.Find(x => x.Value_Name == "Software Company Mobile"));
            // The picture object is aligned only when a company image is configured, which matches
            // the empty image parameter set further down.
            if (Program.companyProfile.CompanyImage != "")
                SetParameterAlign(bill, "Picture1", BillSetting.Find(x => x.Value_Name == "Image"));

            string billMessage = string.Empty;
            // Column captions and the closing message follow the same language choice as the
            // layout profile. The Balance1 caption is set only when an amount is due.
            if (Program.companyProfile.IsEnglish)
            {
                SetTextBoxAlign(bill, "Price", "Lb: Price");
                SetTextBoxAlign(bill, "SpPrice", "Sp: Price");
                SetTextBoxAlign(bill, "Qnt", "Qnt");
                SetTextBoxAlign(bill, "Total", "Total");
                SetTextBoxAlign(bill, "ItemCount", "Item Count :");
                if (IsDueAmount == true)
                {
                    SetTextBoxAlign(bill, "Balance1", "Due Amount :");
                }
                billMessage = "Thank you Come Agin!";
            }
            else
            {
                SetTextBoxAlign(bill, "Price", "සදහන් මිල");
                SetTextBoxAlign(bill, "SpPrice", "අපේ මිල");
                SetTextBoxAlign(bill, "Qnt", "ගණන");
                SetTextBoxAlign(bill, "Total", "එකතුව");
                SetTextBoxAlign(bill, "ItemCount", "අයිතම සංඛ්\u200Dයාව :");
                if (IsDueAmount == true)
                {
                    SetTextBoxAlign(bill, "Balance1", "ණය මුදල :");
                }
                billMessage = "ස්තුතීයි නැවත එන්න!";
            }

            bill.SetParameterValue("CompanyName", Program.companyProfile.CompanyName);
            bill.SetParameterValue("CompanyAddress", Program.companyProfile.Address);
            bill.SetParameterValue("CompanyMobile", Program.companyProfile.MobileNo);
            bill.SetParameterValue("InvoiceNumber", lastInvoiceDetails.InvoiceNumber);
            // An empty customer name prints as "Walking Customer".
            if (lastInvoiceDetails.CustName != "")
                bill.SetParameterValue("TableName", lastInvoiceDetails.CustName);
            else
                bill.SetParameterValue("TableName", "Walking Customer");
            bill.SetParameterValue("Casher", lastInvoiceDetails.BillUser);
            bill.SetParameterValue("ParameterDate", lastInvoiceDetails.BillDateTime.ToShortDateString());
            bill.SetParameterValue("ParameterTime", lastInvoiceDetails.BillDateTime.ToShortTimeString());
            bill.SetParameterValue("SubTotal", lastInvoiceDetails.SubTotalAmount);
            // The card fee is rounded to two places by formatting and parsing it back, so 20.456
            // becomes "20.46" and then 20.46.
            bill.SetParameterValue("CardPayFee", decimal.Parse(lastInvoiceDetails.CardPaymentFee.ToString("#.00")));
            bill.SetParameterValue("Tax", lastInvoiceDetails.TAX);
            bill.SetParameterValue("NetTotal", lastInvoiceDetails.NetTotalAmount);
            // The discount is negated so it prints as a deduction: a discount of 70 appears as
            // -70.
            bill.SetParameterValue("Discount", lastInvoiceDetails.DiscountAmount * -1);
            bill.SetParameterValue("Total", lastInvoiceDetails.TotalAmount);
            bill.SetParameterValue("CashPay", lastInvoiceDetails.PayAmount);
            // The invoice number is also passed as the barcode value.
            bill.SetParameterValue("Barcode", lastInvoiceDetails.InvoiceNumber);
            bill.SetParameterValue("Message", billMessage);
            bill.SetParameterValue("SoftwareCompanyName", Program.companyProfile.SoftName);
            bill.SetParameterValue("SoftwareCompanyNo", Program.companyProfile.SoftMobileNo);
            if (Program.companyProfile.CompanyImage != "")
                bill.SetParameterValue("Image", picpath);
            else
                bill.SetParameterValue("Image", "");
            reportViewerForBill.ReportSource = bill;

            // Paper sizes are read from the PrintDialog's PrinterSettings, while the job itself
            // goes to POSprinterName.
            string papersize = Program.printerInfo.POSpaperSize;
            int paperKind = 0;
            for (int i = 0; i <= pdl.PrinterSettings.PaperSizes.Count - 1; i++)
            {
                if (pdl.PrinterSettings.PaperSizes[i].ToString() == papersize)
                {
                    // The match compares the whole ToString() text of each driver paper size with
                    // the configured POSpaperSize, so the setting must hold that exact text. The
                    // raw kind number (RawKind, which Mono's PaperSize has too) is cast to the
                    // Crystal paper size below; when no size matches, paperKind stays 0.
                    paperKind = pdl.PrinterSettings.PaperSizes[i].RawKind;
                    break;
                }
            }
            // Printer name and paper size must be set on PrintOptions before PrintToPrinter,
            // because they decide where the single copy is printed.
            bill.PrintOptions.PrinterName = Program.printerInfo.POSprinterName;
            bill.PrintOptions.PaperSize = (CrystalDecisions.Shared.PaperSize)paperKind;

            // One copy, collated, pages 1 to 100, then the report's print job is freed.
            bill.PrintToPrinter(1, true, 1, 100);
            bill.Dispose();
        }
    }
}
