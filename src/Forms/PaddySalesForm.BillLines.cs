/*
 * Keeps the open bill, the DataTable dt, in step with what the cashier scans, types or edits, and
 * then hands it over for payment. Codes from the code box are matched against the item table
 * itemsTable, either through its three barcode columns or as a weighed-item code. Quantities typed
 * in the quantity box are added when Enter is pressed. Grid edits rewrite the matching rows, and
 * grid deletes go through DeleteItemFromDt. Every change to dt is followed by the same steps: the
 * count column is renumbered, the grid is rebound to dt, and GetFullTotalPrice recomputes the
 * labels and the SubTotalAmount, DiscountAmount, NetTotalAmount and TotalAmount fields. Payment
 * copies those fields into invoiceDetails and passes them, with dt, to the Payments dialog.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SmartPOS.Controler;
using MySql.Data.MySqlClient;
using System.Data.SqlClient;
using System.Linq;
using System.Data.OleDb;
using SmartPOS.Forms.PaddyShopForms;
using System.Drawing.Text;
using CrystalDecisions.ReportSource;
using System.Runtime.CompilerServices;
using SmartPOS.Forms.CustomerForms;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Drawing2D;

namespace SmartPOS.Forms
{
    public partial class PaddySalesForm : Form
    {
        /// <summary>
        /// Runs on every change to the code box. It looks the text up as a barcode, then adds or
        /// merges a bill line, and treats 10-digit codes ended by Enter as weighed items. Empty
        /// text clears the head panel.
        /// </summary>
        private void txtCode_TextChanged(object sender, EventArgs e)
        {
            ComFuntion = new CommonFuntion();
            if (txtCode.Text != "")
            {
                string code = txtCode.Text;

                // The code is looked up in three barcode columns in turn. Matches from barcode,
                // barcode2 and barcode3 are gathered into one array, so the count that picks the
                // branch below is the total across all three columns.
                DataRow[] dRow = itemsTable.Select("barcode = '" + code + "'");
                if (dRow.Length < 0)
                {

                }
                else
                {
                    // When barcode found nothing, the barcode2 matches replace the empty array;
                    // otherwise they are appended. For example, one item whose barcode is the code
                    // and another whose barcode2 is the code give two rows, and that leads to the
                    // pick list further down.
                    if (dRow.Length == 0)
                    {
                        dRow = itemsTable.Select("barcode2 = '" + code + "'");
                    }
                    else if (dRow.Length != 0)
                    {
                        DataRow[] newRows = itemsTable.Select("barcode2 = '" + code + "'");
                        dRow = dRow.Concat(newRows).ToArray();
                    }
                }  
                
                if (dRow.Length<0)
                {

                }
                else
                {
                    // barcode3 is merged the same way, after barcode and barcode2.
                    if (dRow.Length == 0)
                    {
                        dRow = itemsTable.Select("barcode3 = '" + code + "'");
                    }
                    else if (dRow.Length != 0)
                    {
                        DataRow[] newRows = itemsTable.Select("barcode3 = '" + code + "'");
                        dRow = dRow.Concat(newRows).ToArray();
                    }
                }

                if (dRow.Length != 0)
                {
                    // Exactly one match puts the item on the bill, or in the head panel in
                    // wholesale mode. Several matches go to the item-name pick list instead.
                    if (dRow.Length == 1)
                    {
                        // In wholesale mode nothing is added yet. The head panel is filled with
                        // the item, its wholesale price and a total for quantity 1. The cashier
                        // then confirms a quantity, and txtQnt_KeyDown adds the line when Enter is
                        // pressed.
                        if (IsWholesale)
                        {
                            foreach (DataRow dr in dRow)
                            {
                                // Writing the item's ID into txtCode raises this handler again,
                                // with the ID as its text, whenever the ID differs from the
                                // scanned code. txtQnt_KeyDown later reads this box to find the
                                // item by PartNo or ID.
                                txtCode.Text = dr["ID"].ToString();
                                txtItemName.Text = dr["item_name"].ToString();
                                txtLabPrice.Text = dr["labled_price"].ToString();
                                if (IsWholesale)
                                    txtSpecPrice.Text = dr["wholesale_price"].ToString();
                                else
                                    txtSpecPrice.Text = dr["special_price"].ToString();
                                txtTotPrice.Text = txtSpecPrice.Text;
                            }
                            // The quantity starts at 1 and gets the focus, so pressing Enter at
                            // once adds one unit.
                            txtQnt.Enabled = true;
                            txtQnt.Text = "1";
                            txtQnt.Focus();
                        }
                        else
                        {
                            // Outside wholesale mode the scan adds one unit straight to the bill.
                            foreach (DataRow dr in dRow)
                            {
                                // The ID is parsed as an int here because bill rows are later
                                // searched and merged by this ID.
                                int ID = int.Parse(dr["ID"].ToString());
                                string ItemName = dr["item_name"].ToString();
                                decimal LabPrice = Convert.ToDecimal(dr["labled_price"].ToString());
                                decimal SpecPrice = 0;
                                if(IsWholesale)
                                    SpecPrice = Convert.ToDecimal(dr["wholesale_price"].ToString());
                                else
                                {
                                    SpecPrice = Convert.ToDecimal(dr["special_price"].ToString());
                                }
                                bool checkbuy = false;
                                decimal buy = 0, get = 0;
                                // A zero price in the chosen column falls back to the labelled
                                // price, so the line carries no discount. Labelled 120 with
                                // special 0 is billed at 120 and adds 0 to the discount that
                                // GetFullTotalPrice derives.
                                if (SpecPrice == 0)
                                {
                                    SpecPrice = LabPrice;
                                }
                                // A positive buy value marks a buy-get offer on the item. buy and
                                // get are read only in that case; otherwise both stay 0.
                                if (decimal.Parse(dr["buy"].ToString()) > 0)
                                {
                                    checkbuy = true;
                                    buy = decimal.Parse(dr["buy"].ToString());
                                    get = decimal.Parse(dr["get"].ToString());
                                }
                                // These are the totals for one unit at the selling price and at
                                // the labelled price. They are used only when the item is not on
                                // the bill yet.
                                decimal tot = SpecPrice * 1;
                                decimal fulltot = LabPrice * 1;

                                // With a customer display enabled, slot 1 shows the unit price of
                                // what was just scanned.
                                if (Program.systemSettingInfo.CustomerDisplay)
                                    Program.ShowLabelAndData(1, tot.ToString().Trim());
                                // An empty grid means the bill has no rows, so there is nothing to
                                // merge into and the item goes in as a new row.
                                if (gridDataDetails.Rows.Count > 0)
                                {
                                    // Free-item rows carry the same ID as the item they belong to,
                                    // so this search finds the item row together with any free
                                    // rows already added for it.
                                    DataRow[] billRows = dt.Select("ID = '" + ID.ToString() + "'");

                                    if (billRows.Length != 0)
                                    {
                                        // One matching row means the item is on the bill without a
                                        // free row, and its quantity grows by one in place.
                                        if (billRows.Length == 1)
                                        {
                                            foreach (DataRow billRow in billRows)
                                            {
                                                decimal quantity = Convert.ToDecimal(billRow["quantity"].ToString());
                                                decimal labelprice = Convert.ToDecimal(billRow["labled_price"].ToString());
                                                decimal specialprice = Convert.ToDecimal(billRow["special_price"].ToString());
                                                if (checkbuy)
                                                {
                                                    // The offer is checked against the new quantity.
                                                    // With buy 3 and get 1, a bill quantity of 2 becomes
                                                    // 3 and divide is 3 / 3 = 1. A row named "<name>
                                                    // (Free 1)" is then added with quantity get × divide
                                                    // = 1 and every price and total at 0.00.
                                                    decimal totalqty = quantity + 1;
                                                    int divide = (int.Parse(totalqty.ToString())) / (int.Parse(buy.ToString()));
                                                    if (divide > 0 && totalqty >= buy)
                                                    {
                                                        decimal getPrice = get * divide;
                                                        dt.Rows.Add(ID, ItemName + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                                                    }
                                                }
                                                // Line totals are recomputed from the prices stored
                                                // on the bill row, not from the item table. Quantity
                                                // 2 at special price 45.50 becomes 3, with a total
                                                // of 136.50.
                                                billRow["quantity"] = quantity + 1;
                                                billRow["total_price"] = ((quantity + 1) * specialprice).ToString("#.00");
                                                billRow["full_tot_price"] = ((quantity + 1) * labelprice).ToString("#.00");
                                                // The count column is renumbered 1 to n after every
                                                // change, so the numbers follow the current row
                                                // order, free rows included.
                                                for (int i = 0; i < dt.Rows.Count; i++)
                                                {
                                                    dt.Rows[i]["count"] = (i + 1);
                                                }
                                                // AutoGenerateColumns is off, so rebinding keeps the
                                                // grid's designed columns instead of making one per
                                                // dt column.
                                                gridDataDetails.AutoGenerateColumns = false;
                                                gridDataDetails.DataSource = dt;
                                                gridDataDetails.ClearSelection();
                                                // Totals and the customer display are refreshed from
                                                // dt after each change.
                                                GetFullTotalPrice();
                                                txtCode.Focus();
                                                // Clearing the code box raises this handler again
                                                // with empty text, which clears the head panel. It
                                                // also stops the weighed-code check below from
                                                // running on this scan.
                                                txtCode.Text = "";
                                            }
                                        }
                                        else if (billRows.Length > 1)
                                        {
                                            // With more than one row for the ID (the item row plus
                                            // a free row, for instance), the element at index 1 is
                                            // dropped from the array. The loop below then runs
                                            // once for each other row.
                                            billRows = RemoveRowAt(billRows, 1);
                                            foreach (DataRow billRow in billRows)
                                            {
                                                decimal quantity = Convert.ToDecimal(billRow["quantity"].ToString());
                                                decimal labelprice = Convert.ToDecimal(billRow["labled_price"].ToString());
                                                decimal specialprice = Convert.ToDecimal(billRow["special_price"].ToString());

                                                decimal tquan = quantity + 1;
                                                string tqsp = ((quantity + 1) * specialprice).ToString("#.00");
                                                string tqlp = ((quantity + 1) * labelprice).ToString("#.00");

                                                // Every row with this ID, free rows included, is
                                                // deleted, and one row is added back with the
                                                // catalogue prices and the raised quantity. Old free
                                                // rows therefore do not pile up, and the offer below
                                                // is worked out again from the whole quantity.
                                                DataRow[] oldRows = dt.Select("ID = '" + ID.ToString() + "'");
                                                foreach (DataRow oldRow in oldRows)
                                                    oldRow.Delete();
                                                dt.Rows.Add(ID, ItemName, LabPrice, SpecPrice, tquan, tqsp, tqlp);
                                                if (checkbuy)
                                                {
                                                    // With buy 3 and get 1, a new quantity of 4 gives
                                                    // divide 1 and one free unit. A quantity of 6 gives
                                                    // divide 2 and a free row of 2.
                                                    int divide = (int.Parse(tquan.ToString())) / (int.Parse(buy.ToString()));
                                                    if (divide > 0 && tquan >= buy)
                                                    {
                                                        decimal getPrice = get * divide;
                                                        dt.Rows.Add(ID, ItemName + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                                                    }
                                                }
                                                for (int i = 0; i < dt.Rows.Count; i++)
                                                {
                                                    dt.Rows[i]["count"] = (i + 1);
                                                }
                                                gridDataDetails.AutoGenerateColumns = false;
                                                gridDataDetails.DataSource = dt;
                                                gridDataDetails.ClearSelection();
                                                GetFullTotalPrice();
                                                ClearHeadPanel();
                                                ComboItemName();
                                                txtCode.Focus();
                                                txtCode.Text = "";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This is the first row for the item on the bill: quantity
                                        // 1, with totals from tot and fulltot formatted to two
                                        // decimals.
                                        dt.Rows.Add(ID, ItemName, LabPrice, SpecPrice, 1, tot.ToString("#.00"), fulltot.ToString("#.00"));

                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            dt.Rows[i]["count"] = (i + 1);
                                        }
                                        gridDataDetails.AutoGenerateColumns = false;
                                        gridDataDetails.DataSource = dt;
                                        gridDataDetails.ClearSelection();
                                        GetFullTotalPrice();
                                        txtCode.Focus();
                                        txtCode.Text = "";
                                    }
                                }
                                else
                                {
                                    // Same new-row step as above, taken when the bill is still
                                    // empty.
                                    dt.Rows.Add(ID, ItemName, LabPrice, SpecPrice, 1, tot.ToString("#.00"), fulltot.ToString("#.00"));

                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        dt.Rows[i]["count"] = (i + 1);
                                    }
                                    gridDataDetails.AutoGenerateColumns = false;
                                    gridDataDetails.DataSource = dt;
                                    gridDataDetails.ClearSelection();
                                    GetFullTotalPrice();
                                    txtCode.Focus();
                                    txtCode.Text = "";
                                }
                            }
                        }
                    }
                    else if (dRow.Length > 1)
                    {
                        // Several matches become a small table for the item-name box. It is led by
                        // a blank row with ID 0, so index 0 stands for no item.
                        DataTable matchedItemsTable = new DataTable();
                        matchedItemsTable.Columns.Add("ID", typeof(int));
                        matchedItemsTable.Columns.Add("item_name", typeof(string));
                        matchedItemsTable.Rows.Add(0, " ");
                        foreach (DataRow dr in dRow)
                        {
                            // Each entry shows the name followed by " - " and the labelled price,
                            // so items that share a code can be told apart.
                            matchedItemsTable.Rows.Add(int.Parse(dr["ID"].ToString()), dr["item_name"].ToString() + " - " + dr["labled_price"].ToString());
                        }
                        txtItemName.DataSource = matchedItemsTable;
                        txtItemName.DisplayMember = "item_name";
                        txtItemName.ValueMember = "ID";
                        // Index 1 is the first real match. The cashier picks from the list, and no
                        // bill row is added here.
                        txtItemName.SelectedIndex = 1;
                        txtItemName.Focus();
                    }
                }
                // Every branch above that adds a line clears txtCode before this check, so a scan
                // already sold as a barcode item does not also run here as a weighed code. A
                // 10-digit code is read as five digits of item ID followed by five digits of
                // quantity in thousandths, only when Enter ends it (txtCode_KeyDown passes its
                // KeyEventArgs), so a longer barcode typed one character at a time is not read as
                // one at its tenth character.
                if (txtCode.Text.Length == 10 && e is KeyEventArgs && txtCode.Text.All(char.IsDigit))
                {
                    var strcode = txtCode.Text;
                    // int.Parse then ToString drops leading zeros, so "00042" is looked up as
                    // "42".
                    var itemid = int.Parse(strcode.Substring(0, 5)).ToString();
                    // The last five digits are thousandths: "0004201250" gives item "42" and
                    // quantity 1250 / 1000 = 1.25.
                    var qty = decimal.Parse(strcode.Substring(5, 5)) / 1000;

                    // Weighed codes are matched only by ID, and the buy-get offer is not applied
                    // to them.
                    DataRow[] weighRows = itemsTable.Select("ID = '" + itemid + "'");
                    if (weighRows.Length != 0)
                    {
                        foreach (DataRow dr in weighRows)
                        {
                            string ItemName = dr["item_name"].ToString();
                            decimal LabPrice = Convert.ToDecimal(dr["labled_price"].ToString());
                            decimal SpecPrice = 0;
                            if (IsWholesale)
                                SpecPrice = Convert.ToDecimal(dr["wholesale_price"].ToString());
                            else
                            {
                                SpecPrice = Convert.ToDecimal(dr["special_price"].ToString());
                            }

                            if (SpecPrice == 0)
                            {
                                SpecPrice = LabPrice;
                            }
                            // The quantity is fractional here. A special price of 80 at 1.25 gives
                            // 100.00 for the line, and a labelled price of 96 gives 120.00.
                            var tot = SpecPrice * qty;
                            var fulltot = LabPrice * qty;

                            if (gridDataDetails.Rows.Count > 0)
                            {
                                // If the item is already on the bill, the weight is added to each
                                // row with that ID and its totals are recomputed from the stored
                                // prices. Otherwise a new row is added with the weighed quantity.
                                DataRow[] billRows = dt.Select("ID = '" + itemid + "'");
                                if (billRows.Length != 0)
                                {
                                    foreach (DataRow billRow in billRows)
                                    {
                                        decimal quantity = Convert.ToDecimal(billRow["quantity"].ToString());
                                        decimal labelprice = Convert.ToDecimal(billRow["labled_price"].ToString());
                                        decimal specialprice = Convert.ToDecimal(billRow["special_price"].ToString());
                                        billRow["quantity"] = quantity + qty;
                                        billRow["total_price"] = ((quantity + qty) * specialprice).ToString("#.00");
                                        billRow["full_tot_price"] = ((quantity + qty) * labelprice).ToString("#.00");

                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            dt.Rows[i]["count"] = (i + 1);
                                        }
                                        gridDataDetails.AutoGenerateColumns = false;
                                        gridDataDetails.DataSource = dt;
                                        gridDataDetails.ClearSelection();
                                        GetFullTotalPrice();
                                        txtCode.Focus();
                                        txtCode.Text = "";
                                    }
                                }
                                else
                                {
                                    // A new weighed row stores the fractional quantity directly,
                                    // with both totals at two decimals.
                                    dt.Rows.Add(itemid, ItemName, LabPrice, SpecPrice, qty, tot.ToString("#.00"), fulltot.ToString("#.00"));

                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        dt.Rows[i]["count"] = (i + 1);
                                    }
                                    gridDataDetails.AutoGenerateColumns = false;
                                    gridDataDetails.DataSource = dt;
                                    gridDataDetails.ClearSelection();
                                    GetFullTotalPrice();
                                    txtCode.Focus();
                                    txtCode.Text = "";
                                }                                
                            }
                            else
                            {
                                dt.Rows.Add(itemid, ItemName, LabPrice, SpecPrice, qty, tot.ToString("#.00"), fulltot.ToString("#.00"));

                                for (int i = 0; i < dt.Rows.Count; i++)
                                {
                                    dt.Rows[i]["count"] = (i + 1);
                                }
                                gridDataDetails.AutoGenerateColumns = false;
                                gridDataDetails.DataSource = dt;
                                gridDataDetails.ClearSelection();
                                GetFullTotalPrice();
                                txtCode.Focus();
                                txtCode.Text = "";
                            }
                        }
                    }

                }
            }
            else
            {
                ClearHeadPanel();
            }
        }
        /// <summary>
        /// Keeps txtTotPrice showing quantity × unit price while the quantity is being typed. It
        /// changes only the head panel, never dt.
        /// </summary>
        private void txtQnt_TextChanged(object sender, EventArgs e)
        {
            ComFuntion = new CommonFuntion();
            if (txtQnt.Text != "")
            {
                // A lone "." is turned away before decimal.Parse sees it, because it is not a
                // number on its own.
                if (ComFuntion.IsValidDecimalNo(txtQnt.Text) && txtQnt.Text != ".")
                {
                    decimal qnt = decimal.Parse(txtQnt.Text);
                    // A quantity of 0 is shown as one unit, so typing "0" displays the unit price.
                    if (qnt == 0)
                    {
                        qnt = 1;
                    }
                    decimal price = 0;
                    // The special or wholesale price in the head panel is used when present, else
                    // the labelled price. For example, 2.5 at 40 shows 100.00.
                    if (txtSpecPrice.Text != "")
                    {
                        price = decimal.Parse(txtSpecPrice.Text);
                    }
                    else
                    {
                        price = decimal.Parse(txtLabPrice.Text);
                    }
                    decimal tot = qnt * price;
                    // "#.00" leaves out a leading zero, so a total of 0.5 shows as ".50".
                    txtTotPrice.Text = tot.ToString("#.00");
                    if (Program.systemSettingInfo.CustomerDisplay)
                        Program.ShowLabelAndData(1, txtTotPrice.Text.Trim());
                }
                else
                {
                    // Any text that fails the check shows this message, on every keystroke that
                    // leaves it invalid.
                    MessageBox.Show("please enter numeric.");
                }
            }
            else
            {
                // An empty quantity box shows the price of one unit.
                if (txtSpecPrice.Text != "")
                {
                    txtTotPrice.Text = txtSpecPrice.Text;
                }
                else
                {
                    txtTotPrice.Text = txtLabPrice.Text;                    
                }
            }
        }
        /// <summary>
        /// When Enter is pressed, adds the item named in txtCode to the bill with the typed
        /// quantity. Other keys only reach the shortcut handlers.
        /// </summary>
        private void txtQnt_KeyDown(object sender, KeyEventArgs e)
        {
            ComFuntion = new CommonFuntion();
            // The shortcut handlers see every key, Enter included, before the bill logic runs.
            ShortCutKey(sender, e);
            GridShortCutKey(sender, e);
            if (e.KeyCode == Keys.Return)
            {
                if (txtQnt.Text != "" || txtQnt.Text != null)
                {
                    if (ComFuntion.IsValidDecimalNo(txtQnt.Text.Trim()))
                    {
                        string code = txtCode.Text.Trim();
                        // The code box holds either a part number or an item ID (the wholesale
                        // scan writes the ID there). PartNo is therefore tried first and ID
                        // second.
                        var dRow = itemsTable.Select("PartNo = '" + code + "'");
                        if (dRow.Length == 0)
                        {
                            dRow = itemsTable.Select("ID = '" + code + "'");
                        }
                        if (dRow.Length != 0)
                        {
                            foreach (DataRow dr in dRow)
                            {
                                int ID = int.Parse(dr["ID"].ToString());
                                string ItemName = dr["item_name"].ToString();
                                decimal LabPrice = Convert.ToDecimal(dr["labled_price"].ToString());
                                decimal SpecPrice = 0;
                                if (IsWholesale)
                                    SpecPrice = Convert.ToDecimal(dr["wholesale_price"].ToString());
                                else
                                {
                                    SpecPrice = Convert.ToDecimal(dr["special_price"].ToString());
                                }
                                decimal buy = 0, get = 0;
                                bool checkbuy = false;

                                if (SpecPrice == 0)
                                {
                                    SpecPrice = LabPrice;
                                }
                                // The offer fields are set only when buy is positive, as in the
                                // scan path.
                                if (decimal.Parse(dr["buy"].ToString()) > 0)
                                {
                                    checkbuy = true;
                                    buy = decimal.Parse(dr["buy"].ToString());
                                    get = decimal.Parse(dr["get"].ToString());
                                }
                                // The typed quantity is used whole, not as one unit. It either
                                // sets the new row's quantity or is added to the existing one.
                                decimal tquan = Convert.ToDecimal(txtQnt.Text);
                                decimal tqsp = SpecPrice * tquan;
                                decimal tqlp = LabPrice * tquan;

                                if (gridDataDetails.Rows.Count > 0)
                                {
                                    DataRow[] billRows = dt.Select("ID = '" + ID.ToString() + "'");
                                    if (billRows.Length != 0)
                                    {
                                        if (billRows.Length == 1)
                                        {
                                            foreach (DataRow billRow in billRows)
                                            {
                                                decimal quantity = Convert.ToDecimal(billRow["quantity"].ToString());
                                                decimal labelprice = Convert.ToDecimal(billRow["labled_price"].ToString());
                                                decimal specialprice = Convert.ToDecimal(billRow["special_price"].ToString());
                                                // With 2 already on the bill and 3 typed, the row
                                                // becomes 5. With buy 5 and get 1, divide is 1 and
                                                // one free unit is added.
                                                billRow["quantity"] = quantity + tquan;
                                                billRow["total_price"] = ((quantity + tquan) * specialprice).ToString("#.00");
                                                billRow["full_tot_price"] = ((quantity + tquan) * labelprice).ToString("#.00");
                                                if (checkbuy)
                                                {
                                                    decimal totalqty = quantity + tquan;
                                                    int divide = (int.Parse(totalqty.ToString())) / (int.Parse(buy.ToString()));
                                                    if (divide > 0 && totalqty >= buy)
                                                    {
                                                        decimal getPrice = get * divide;
                                                        dt.Rows.Add(ID, ItemName + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                                                    }
                                                }

                                                for (int i = 0; i < dt.Rows.Count; i++)
                                                {
                                                    dt.Rows[i]["count"] = (i + 1);
                                                }
                                                gridDataDetails.AutoGenerateColumns = false;
                                                gridDataDetails.DataSource = dt;
                                                gridDataDetails.ClearSelection();
                                                GetFullTotalPrice();
                                                // After a merge the head panel is cleared and the
                                                // focus returns to the code box for the next scan.
                                                ClearHeadPanel();
                                                ComboItemName();
                                                txtCode.Focus();
                                            }
                                        }
                                        else if (billRows.Length > 1)
                                        {
                                            // As in the scan path, index 1 is dropped from the
                                            // matches. Each pass then replaces all rows for the ID
                                            // with one merged row plus a newly worked-out free
                                            // row.
                                            billRows = RemoveRowAt(billRows, 1);
                                            foreach (DataRow billRow in billRows)
                                            {
                                                decimal quantity = Convert.ToDecimal(billRow["quantity"].ToString());
                                                decimal labelprice = Convert.ToDecimal(billRow["labled_price"].ToString());
                                                decimal specialprice = Convert.ToDecimal(billRow["special_price"].ToString());
                                                decimal tquan2 = quantity + tquan;
                                                string tqsp2 = ((quantity + tquan) * specialprice).ToString("#.00");
                                                string tqlp2 = ((quantity + tquan) * labelprice).ToString("#.00");

                                                DataRow[] oldRows = dt.Select("ID = '" + ID.ToString() + "'");
                                                foreach (DataRow oldRow in oldRows)
                                                    oldRow.Delete();
                                                dt.Rows.Add(ID, ItemName, LabPrice, SpecPrice, tquan2, tqsp2, tqlp2);
                                                if (checkbuy)
                                                {
                                                    int divide = (int.Parse(tquan2.ToString())) / (int.Parse(buy.ToString()));
                                                    if (divide > 0 && tquan2 >= buy)
                                                    {
                                                        decimal getPrice = get * divide;
                                                        dt.Rows.Add(ID, ItemName + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                                                    }
                                                }
                                                for (int i = 0; i < dt.Rows.Count; i++)
                                                {
                                                    dt.Rows[i]["count"] = (i + 1);
                                                }
                                                gridDataDetails.AutoGenerateColumns = false;
                                                gridDataDetails.DataSource = dt;
                                                gridDataDetails.ClearSelection();
                                                GetFullTotalPrice();
                                                ClearHeadPanel();
                                                ComboItemName();
                                                txtCode.Focus();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // A new row is checked against the offer at once. Typing 6
                                        // with buy 3 and get 1 gives divide 2 and a free row of 2.
                                        dt.Rows.Add(ID, ItemName, LabPrice, SpecPrice, tquan, tqsp.ToString("#.00"), tqlp.ToString("#.00"));
                                        if (checkbuy)
                                        {
                                            int divide = (int.Parse(tquan.ToString())) / (int.Parse(buy.ToString()));
                                            if (divide > 0 && tquan >= buy)
                                            {
                                                decimal getPrice = get * divide;
                                                dt.Rows.Add(ID, ItemName + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                                            }
                                        }

                                        for (int i = 0; i < dt.Rows.Count; i++)
                                        {
                                            dt.Rows[i]["count"] = (i + 1);
                                        }
                                        gridDataDetails.AutoGenerateColumns = false;
                                        gridDataDetails.DataSource = dt;
                                        gridDataDetails.ClearSelection();
                                        GetFullTotalPrice();
                                        ClearHeadPanel();
                                        txtCode.Focus();
                                    }
                                }
                                else
                                {
                                    // Empty bill: same new row and offer check as above.
                                    dt.Rows.Add(ID, ItemName, LabPrice, SpecPrice, tquan, tqsp.ToString("#.00"), tqlp.ToString("#.00"));
                                    if (checkbuy)
                                    {
                                        int divide = (int.Parse(tquan.ToString())) / (int.Parse(buy.ToString()));
                                        if (divide > 0 && tquan >= buy)
                                        {
                                            decimal getPrice = get * divide;
                                            dt.Rows.Add(ID, ItemName + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                                        }
                                    }

                                    for (int i = 0; i < dt.Rows.Count; i++)
                                    {
                                        dt.Rows[i]["count"] = (i + 1);
                                    }
                                    gridDataDetails.AutoGenerateColumns = false;
                                    gridDataDetails.DataSource = dt;
                                    gridDataDetails.ClearSelection();
                                    GetFullTotalPrice();
                                    ClearHeadPanel();
                                    txtCode.Focus();
                                }
                            }
                        }
                    }
                }
                // Enter is consumed here. SuppressKeyPress also stops the KeyPress event, so the
                // text box never receives the Enter character.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }
        /// <summary>
        /// Returns a new array holding every element of rows except the one at indexToRemove, in
        /// the same order; rows itself is left unchanged. For example, [a, b, c] with index 1 gives
        /// [a, c].
        /// </summary>
        private DataRow[] RemoveRowAt(DataRow[] rows, int indexToRemove)
        {
            // An index outside 0 to Length − 1 throws, so an empty array always throws. Callers
            // here pass index 1 only after checking that there is more than one row.
            if (indexToRemove < 0 || indexToRemove >= rows.Length)
            {
                throw new ArgumentOutOfRangeException("indexToRemove", "Index is out of range.");
            }

            // The result is one element shorter. j counts only the kept elements, so they close up
            // without gaps.
            DataRow[] result = new DataRow[rows.Length - 1];
            for (int i = 0, j = 0; i < rows.Length; i++)
            {
                if (i == indexToRemove)
                {
                    // Skip this row.
                    continue;
                }
                result[j++] = rows[i];
            }
            return result;
        }
        /// <summary>
        /// Keys in the price box only reach the two shortcut handlers.
        /// </summary>
        private void txtSpecPrice_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
            GridShortCutKey(sender, e);
        }
        /// <summary>
        /// Recomputes every bill figure from dt alone, so it can be called after any add, merge,
        /// edit or delete. It sums labelled price × quantity and special price × quantity over all
        /// rows. Free rows carry 0.00 prices and add nothing to the money.
        /// </summary>
        private void GetFullTotalPrice()
        {
            if (dt.Rows.Count > 0)
            {
                // The item count is the number of rows, free rows included, not the sum of
                // quantities.
                int tt = dt.Rows.Count;
                lblItemCount.Text = tt.ToString();

                decimal TotLP = 0;
                decimal TotSP = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    decimal labelledprice = decimal.Parse(dr["labled_price"].ToString());
                    decimal specialprice = Convert.ToDecimal(dr["special_price"].ToString());
                    decimal quantity = decimal.Parse(dr["quantity"].ToString());
                    TotLP += labelledprice * quantity;
                    TotSP += specialprice * quantity;
                }
                // SubTotalAmount is parsed back from the two-decimal label, so the stored field
                // matches what is shown.
                lblSubTot.Text = TotLP.ToString("#.00");
                SubTotalAmount = decimal.Parse(lblSubTot.Text);
                // The discount is the gap between the labelled and selling totals. For example,
                // 100.00 labelled against 90.00 selling gives 10.00.
                decimal discount = TotLP - TotSP;
                txtDiscount.Text = discount.ToString("#.00");
                DiscountAmount = decimal.Parse(txtDiscount.Text);
                // The card fee and tax are read from their labels, which must hold parseable
                // numbers.
                decimal CardPayFee = decimal.Parse(lblCardPayFee.Text);
                decimal tax = decimal.Parse(lblTAX.Text);
                // Net adds the fee and tax to the labelled subtotal, and the discount comes off
                // afterwards. Subtotal 100, fee 2, tax 0 and discount 10 give net 102.00 and total
                // 92.00.
                NetTotalAmount = SubTotalAmount + CardPayFee + tax;
                lblNetTot.Text = NetTotalAmount.ToString("#.00");
                TotalAmount = NetTotalAmount - discount;
                lblTotAmount.Text = TotalAmount.ToString("#.00");
                // Slot 2 of the customer display shows the bill total.
                if (Program.systemSettingInfo.CustomerDisplay)
                    Program.ShowLabelAndData(2, lblTotAmount.Text.Trim());
            }
            else
            {
                // With the last line gone the bill's figures go back to zero with its total.
                SubTotalAmount = NetTotalAmount = DiscountAmount = TotalAmount = 0;
                lblSubTot.Text = lblNetTot.Text = "0.00";
                // Both the item count and the total go back to zero.
                lblItemCount.Text = "0";
                lblTotAmount.Text = "0.00";
                if (Program.systemSettingInfo.CustomerDisplay)
                    Program.ShowLabelAndData(2, lblTotAmount.Text.Trim());
            }
        }

        /// <summary>
        /// Keys in the grid reach the shortcut handlers. Delete asks for confirmation and removes
        /// the selected item by ID.
        /// </summary>
        private void gridDataDetails_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
            GridShortCutKey(sender, e);
            if (e.KeyCode == Keys.Return)
            {
                string cId = "";
                foreach (DataGridViewRow row in gridDataDetails.SelectedRows)
                {
                    cId = gridDataDetails.Rows[row.Index].Cells["ID"].Value.ToString();
                }
            }
            if (e.KeyCode == Keys.Delete)
            {
                // With several rows selected, the loop keeps the ID of the last row it visits, so
                // only that item is removed.
                string cId = "";
                foreach (DataGridViewRow row in gridDataDetails.SelectedRows)
                {
                    cId = gridDataDetails.Rows[row.Index].Cells["ID"].Value.ToString();
                }
                // With no row selected the ID stays empty, and nothing is asked or deleted.
                if (!string.IsNullOrEmpty(cId))
                {
                    if (MessageBox.Show("Do You Want to Delete Data?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // DeleteItemFromDt receives the item ID, not the row index.
                        DeleteItemFromDt(int.Parse(cId));
                    }
                }
            }
        }
        /// <summary>
        /// After a grid edit, recomputes the row under the current cell, applies the item table's
        /// buy-get offer to the edited quantity, and refreshes the totals.
        /// </summary>
        private void gridDataDetails_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (gridDataDetails.DataSource != null)
            {
                // The row comes from the current cell, not from e.RowIndex.
                int rIndex = gridDataDetails.CurrentCell.RowIndex;
                decimal id = int.Parse(gridDataDetails.Rows[rIndex].Cells["ID"].Value.ToString());
                decimal qty = decimal.Parse(gridDataDetails.Rows[rIndex].Cells["quantity"].Value.ToString());

                decimal sp = 0;
                if(IsWholesale)
                    sp = decimal.Parse(gridDataDetails.Rows[rIndex].Cells["special_price"].Value.ToString());
                else
                    sp = decimal.Parse(gridDataDetails.Rows[rIndex].Cells["special_price"].Value.ToString());
                decimal lp = decimal.Parse(gridDataDetails.Rows[rIndex].Cells["labled_price"].Value.ToString());
                // newTP and newTTP are the selling and labelled totals for the edited quantity.
                // Only the multi-row branch below stores them.
                decimal newTP = sp * qty;
                decimal newTTP = lp * qty;

                decimal buy = 0, get = 0;
                bool checkbuy = false;

                // The current cell moves to total_price after the edit.
                gridDataDetails.CurrentCell = gridDataDetails.Rows[rIndex].Cells["total_price"];
                DataRow[] billRows = dt.Select("ID = '" + id.ToString() + "'");

                // The offer is taken from the item table, because bill rows do not carry buy and
                // get.
                DataRow[] dtItem = itemsTable.Select("ID = '" + id.ToString() + "'");
                if (dtItem.Length != 0)
                {
                    foreach (DataRow itemRow in dtItem)
                    {
                        if (decimal.Parse(itemRow["buy"].ToString()) > 0)
                        {
                            checkbuy = true;
                            buy = decimal.Parse(itemRow["buy"].ToString());
                            get = decimal.Parse(itemRow["get"].ToString());
                        }
                    }
                }
                // With a single row, total_price is rewritten from the edited quantity and the
                // stored special price. GetFullTotalPrice later works from prices and quantities,
                // not from the total columns.
                if (billRows.Length == 1)
                {
                    foreach (DataRow billRow in billRows)
                    {
                        decimal specialprice = Convert.ToDecimal(billRow["special_price"].ToString());
                        string name = billRow["item_name"].ToString();
                        if (checkbuy)
                        {
                            // With buy 3 and get 1, editing the quantity to 7 gives divide 2 and a
                            // free row of 2.
                            int divide = (int.Parse(qty.ToString())) / (int.Parse(buy.ToString()));
                            if (divide > 0 && qty >= buy)
                            {
                                decimal getPrice = get * divide;
                                dt.Rows.Add(id, name + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                            }
                        }

                        billRow["total_price"] = (qty * specialprice).ToString("#.00");
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["count"] = (i + 1);
                    }

                }
                // With several rows for the ID, index 1 is dropped as in the scan path. Each pass
                // deletes every row for the ID and adds one back.
                if (billRows.Length > 1)
                {
                    billRows = RemoveRowAt(billRows, 1);
                    foreach (DataRow billRow in billRows)
                    {
                        decimal quantity = Convert.ToDecimal(billRow["quantity"].ToString());
                        decimal labelprice = Convert.ToDecimal(billRow["labled_price"].ToString());
                        string name = billRow["item_name"].ToString();
                        DataRow[] oldRows = dt.Select("ID = '" + id.ToString() + "'");
                        foreach (DataRow dr in oldRows)
                            dr.Delete();
                        // The re-added row takes the edited selling price sp and the edited row's
                        // totals, while its quantity comes from the bill row of that pass.
                        dt.Rows.Add(id, name, labelprice, sp, quantity, newTP, newTTP);
                        if (checkbuy)
                        {
                            int divide = (int.Parse(qty.ToString())) / (int.Parse(buy.ToString()));
                            if (divide > 0 && qty >= buy)
                            {
                                // Rows whose labelled price is 0, as free rows have, do not add
                                // another free row.
                                if (labelprice != 0)
                                {
                                    decimal getPrice = get * divide;
                                    dt.Rows.Add(id, name + " (Free " + (get * divide).ToString() + ")", "0.00", "0.00", getPrice, "0.00", "0.00");
                                }                                
                            }
                        }
                    }
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dt.Rows[i]["count"] = (i + 1);
                    }

                }
                // dt is set to the table the grid is bound to before the totals are read from it.
                dt = (DataTable)gridDataDetails.DataSource;
                GetFullTotalPrice();
            }
        }
        private void button2_Click(object sender, EventArgs e)
        {
            // The pay button goes straight to Payment.
            Payment();
        }
        /// <summary>
        /// Copies the form's bill figures into invoiceDetails and opens the Payments dialog modally
        /// with dt. If the dialog's Msg is set when it closes, newForm is called.
        /// </summary>
        private void Payment()
        {

            // The paid and balance amounts start at 0 for the dialog.
            invoiceDetails.PayAmount = 0;
            invoiceDetails.BalenceAmoun = 0;
            invoiceDetails.TotalAmount = TotalAmount;

            invoiceDetails.SubTotalAmount = SubTotalAmount;
            invoiceDetails.NetTotalAmount = NetTotalAmount;
            invoiceDetails.CardPaymentFee = CardPaymentFee;
            invoiceDetails.TAX = TAX;
            invoiceDetails.DiscountAmount = DiscountAmount;

            // When CustomerInfoSkip is set, the Payments constructor without customer details is
            // used. Otherwise the customer's code, name, points and due amount go with the bill.
            if (CustomerInfoSkip)
            {
                Payments pay1 = new Payments(invoiceDetails, dt);
                pay1.ShowDialog();
                if (pay1.Msg)
                    newForm();
                // Msg is read before Dispose, and the dialog is disposed however it was closed.
                pay1.Dispose();
            }
            else
            {
                CustomerDetailsInfo customerDetailsInfo = new CustomerDetailsInfo();
                customerDetailsInfo.CusCode = CusCode;
                customerDetailsInfo.CusName = CusName;
                customerDetailsInfo.Points = Points;
                customerDetailsInfo.Amount = CusDue;
                Payments pay1 = new Payments(invoiceDetails, dt, customerDetailsInfo);
                pay1.ShowDialog();
                if (pay1.Msg)
                    newForm();
                pay1.Dispose();
            }
        }
        /// <summary>
        /// Clicking the Delete column of a data row asks for confirmation and removes that item by
        /// ID.
        /// </summary>
        private void gridDataDetails_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row index -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == Delete.Index)
                {
                    string cId = gridDataDetails.Rows[e.RowIndex].Cells["ID"].Value.ToString();
                    if (MessageBox.Show("Do You Want to Delete Data?", "", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        DeleteItemFromDt(int.Parse(cId));
                    }
                }
            }
        }
    }
}
