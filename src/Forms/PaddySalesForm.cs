/*
 * Runs a point-of-sale billing window. At construction and again for every new bill it loads the
 * item and customer lists through the controllers, builds an empty bill-line table, clears the
 * header, side and customer panels, and makes the next invoice number from a stored counter and
 * today's date. Pressing Enter in the code box looks up the typed text against PartNo and then ID
 * in the shared item table, and fills the entry boxes with price, stock and reorder data ready for
 * a quantity. Function keys pressed in the code and item-name boxes move focus, toggle the
 * wholesale and card-fee boxes, start payment and open grid cells for editing. The item table and
 * controllers live in static fields, so the constructor must create the controllers before
 * anything reads from them.
 */
using SmartPOS.Controler;
using SmartPOS.Forms.SettingsForms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Drawing.Printing;
using System.Threading;
using System.Linq;
using System.ServiceProcess;
using System.Data;

namespace SmartPOS.Forms
{
    public partial class PaddySalesForm : Form
    {
        /// <summary>
        /// Replaced by a new instance on every key that reaches txtCode_KeyDown.
        /// </summary>
        static CommonFuntion ComFuntion;

        #region Properties Securing

        /// <summary>
        /// The static fields are shared by all instances of this form, and constructing a new
        /// instance replaces them. Each sales window keeps its own invoice.
        /// </summary>
        static System.Data.DataTable itemsTable;
        /// <summary>
        /// Created fresh in newForm for each bill. CurrentInvoiceNumber writes the invoice number
        /// it builds onto this object, so it must exist before that call.
        /// </summary>
        InvoiceBillDetails invoiceDetails;
        /// <summary>
        /// Set in the constructor and replaced again inside CurrentInvoiceNumber, so open windows
        /// end up sharing whichever controller was created last.
        /// </summary>
        static SalesControler saleCont;
        /// <summary>
        /// Created in the constructor before GetSystemSetting runs, because that method asks it for
        /// the customer-card option.
        /// </summary>
        static RestaurantForms.ProductControler prodCont;
        /// <summary>
        /// Counter record read in CurrentInvoiceNumber. Its InvNumber and InvCode are passed back
        /// to UpdateNextInvoiceNumber there, and again by BtnClose_Click when the window closes.
        /// </summary>
        InvoiceInfo invoiceInfo;
        static SettingController settingCont;
        PrintDialog p = new PrintDialog();
        #endregion

        #region Controls

        private TableLayoutPanel tableLayoutPanel20;
        private Panel HeaderPanel;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel MainPanel;
        private TableLayoutPanel tableLayoutPanel13;
        private Panel panel1;
        private Label lblInvoiceNo;
        private Label lblInvoice;
        private Panel panel7;
        private TextBox txtCode;
        private Label lblItemCode;
        private Panel panel5;
        private Panel panel2;
        private Button button1;
        private Button BtnClose;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel4;
        private Label lblDate;
        private Label lblTime;
        private Panel panel9;
        private DataGridView gridDataDetails;
        private Panel sidePanel;
        private TextBox txtTotPrice;
        private TextBox txtSpecPrice;
        private TextBox txtLabPrice;
        private TextBox txtQnt;
        private Label lblItemName;
        private Label lblTotal;
        private Label lblSpecialPrice;
        private Label lblLabledPrice;
        private Label lblQuantity;
        private Label lblUser;
        private Label lblUserL;
        private System.Windows.Forms.Timer timer1;
        private Label label4;
        private TextBox txtDiscountPer;
        private Label label12;
        private Label lblTotAmount;
        private Label label15;
        private Label lblNetTot;
        private TextBox txtDiscount;
        private Label label16;
        private Label label17;
        private Label lblSubTot;
        private Label lblItemCount;
        private Label label6;
        private Label label9;
        private Label lblCardPayFee;
        private Label label18;
        private Label lblTAX;
        private ComboBox txtItemName;
        private CheckBox checkTax;
        private CheckBox checkCardPayFee;
        private Label lbl_shopName;
        private Label label19;
        private Label label11;
        private Label label10;
        private Label label23;
        private Label label22;
        private Label label21;
        private Label label20;
        private Label label27;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label28;
        private CheckBox chkWholesale;
        private Button btnLastBill;
        private Button btnAddnewProduct;
        private Label lblReOder;
        private Label lblInStock;
        private TextBox txtReoder;
        private TextBox txtInStock;
        private Button btnNewFrom;
        private Label lblLocation;
        private Label lblLocatioL;
        private Label lblrackNo;
        private TextBox txtRackno;
        private Label lblCustomerName;
        private Label label2;
        private Label lblPoints;
        private TextBox txtCustCard;
        private Button button2;
        private Label label3;
        private Label label1;
        private Label label5;
        private Label lblDueAmount;
        private Label lblBuyingCost;
        private TextBox txtBuyingCost;
        /// <summary>
        /// These column fields carry the same names as the columns CreateDataTable puts in dt
        /// (count, ID, item_name, quantity, labled_price, special_price, total_price,
        /// full_tot_price). Delete has no matching table column, and the table's InStock and ReOder
        /// columns have no grid column.
        /// </summary>
        private DataGridViewTextBoxColumn count;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn item_name;
        private DataGridViewTextBoxColumn quantity;
        private DataGridViewTextBoxColumn labled_price;
        private DataGridViewTextBoxColumn special_price;
        private DataGridViewTextBoxColumn total_price;
        private DataGridViewTextBoxColumn full_tot_price;
        private DataGridViewImageColumn Delete;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Properties Save Invoice

        //Details for saveing Informetion

        public int InvoiceID { get; set; }
        /// <summary>
        /// Set by newForm from CurrentInvoiceNumber and shown in the header label.
        /// </summary>
        public string InvoiceNumber { get; set; }
        public int TableID { get; set; }
        public string TableName { get; set; }
        public decimal SubTotalAmount { get; set; }
        public decimal NetTotalAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal TotalAmount { get; set; }

        public decimal PayAmount { get; set; }
        public decimal BalenceAmoun { get; set; }
        public string payMethod { get; set; }
        public decimal ServiePer { get; set; }
        public bool AddServiceChg { get; set; }
        public decimal ServiceCharge { get; set; }
        public decimal CardPer { get; set; }
        public bool AddCardPaymentFee { get; set; }
        public decimal CardPaymentFee { get; set; }
        public decimal TAXPer { get; set; }
        public bool AddTAX { get; set; }
        public decimal TAX { get; set; }
        public int ItemCount { get; set; }

        public string BillUser { get; set; }
        public DateTime BillDateTime { get; set; }

        /// <summary>
        /// ClearCustomer resets the customer code, name, points and due values to zero or empty at
        /// the start of every bill.
        /// </summary>
        public int CusCode { get; set; }
        public string CusName { get; set; }
        public string CusMobile { get; set; }
        public string CusCard { get; set; }
        public decimal Points { get; set; }
        public decimal CusDue { get; set; }
        
        #endregion

        #region Add Table Start

        /// <summary>
        /// Holds the current bill's lines. CreateDataTable replaces it with a new empty table for
        /// each bill.
        /// </summary>
        System.Data.DataTable dt = null;

        #endregion


        /// <summary>
        /// Customer rows loaded by GetAllCustomer, once at construction and again on every new
        /// bill.
        /// </summary>
        DataTable CustomerTB = new DataTable();
        bool IsWholesale = false;
        /// <summary>
        /// Set by GetSystemSetting from the "Customer Card" option. When true, newForm puts the
        /// cursor in the customer card box instead of the item code box.
        /// </summary>
        bool CustomerCard = false;
        public bool CustomerInfoSkip = true;


        ToolTip toolTip;
        /// <summary>
        /// The controllers are created first because GetAllitems and GetSystemSetting call them.
        /// InitializeComponent must run before SetColors, since that method colours the controls it
        /// creates. The items and customers loaded here are loaded again by newForm when the form
        /// loads.
        /// </summary>
        public PaddySalesForm()
        {
            saleCont = new SalesControler();
            prodCont = new RestaurantForms.ProductControler();
            toolTip = new ToolTip();

            InitializeComponent();

            SetColors();

            GetAllitems();

            SeteLogo();

            GetSystemSetting();

            GetAllCustomer();
        }

        /// <summary>
        /// Replaces the customer table with a fresh copy of all customers from the customer
        /// controller.
        /// </summary>
        private void GetAllCustomer()
        {
            CustomerForms.CustomerControler cust = new CustomerForms.CustomerControler();
            CustomerTB = cust.SelectAllCustomersInfo();
        }

        private void GetSystemSetting()
        {
            // Any result other than true leaves the customer-card flow off.
            bool Active = prodCont.ChekSystemAction("Customer Card");
            if (Active == true)
                CustomerCard = true;
            else
                CustomerCard = false;
        }
        private void SeteLogo()
        {
        }
        /// <summary>
        /// Applies the colour names held on Program to the panels, labels and check boxes.
        /// Color.FromName turns each name into a Color, so those settings are expected to hold
        /// colour names such as "White".
        /// </summary>
        private void SetColors()
        {
            tableLayoutPanel20.BackColor = Color.FromName(Program.headPanelColour);        //Back color for head panel
            tableLayoutPanel1.BackColor = Color.FromName(Program.headPanelColour);         //Back Color for top Panel 
            MainPanel.BackColor = Color.FromName(Program.mainPanelColour);             //Back color for Main Panel
            tableLayoutPanel3.BackColor = Color.FromName(Program.mainPanelColour);          //Back color for Customer Panel
            sidePanel.BackColor = Color.FromName(Program.sidePanelColour);             //Back color for Side bar Panel

            //Head Lables Color Settings
            lbl_shopName.ForeColor = Color.FromName(Program.headTextColour);
            lblInvoiceNo.ForeColor = Color.FromName(Program.headTextColour);
            lblInvoice.ForeColor = Color.FromName(Program.headTextColour);
            lblUser.ForeColor = Color.FromName(Program.headTextColour);
            lblUserL.ForeColor = Color.FromName(Program.headTextColour);

            lblLocation.ForeColor = Color.FromName(Program.headTextColour);
            lblLocatioL.ForeColor = Color.FromName(Program.headTextColour);
            lblTime.ForeColor = Color.FromName(Program.headTextColour);
            lblDate.ForeColor = Color.FromName(Program.headTextColour);

            lblItemCode.ForeColor = Color.FromName(Program.textColour);

            //colour
            lblItemName.ForeColor = Color.FromName(Program.textColour);
            lblQuantity.ForeColor = Color.FromName(Program.textColour);
            lblLabledPrice.ForeColor = Color.FromName(Program.textColour);
            lblSpecialPrice.ForeColor = Color.FromName(Program.textColour);
            lblTotal.ForeColor = Color.FromName(Program.textColour);
            lblInStock.ForeColor = Color.FromName(Program.textColour);
            lblReOder.ForeColor = Color.FromName(Program.textColour);
            lblrackNo.ForeColor = Color.FromName(Program.textColour);
            chkWholesale.ForeColor = Color.FromName(Program.headTextColour);


            //Side Panel
            checkCardPayFee.ForeColor = Color.FromName(Program.textColour);
            checkTax.ForeColor = Color.FromName(Program.textColour);
            lblBuyingCost.ForeColor = Color.FromName(Program.textColour);

            //Customer Panel 
            lblCustomerName.ForeColor = Color.FromName(Program.textColour);
            lblPoints.ForeColor = Color.FromName(Program.textColour);
            lblDueAmount.ForeColor = Color.FromName(Program.textColour);


            // The grid and the three action buttons take their look from GridColourClass, not from
            // the colour names above.
            GridColourClass Grid = new GridColourClass();
            Grid.setGridDetails(gridDataDetails);
            Grid.FormNormalButtonMain(btnLastBill);
            Grid.FormNormalButtonMain(btnAddnewProduct);
            Grid.FormNormalButtonMain(btnNewFrom);

        }
        /// <summary>
        /// Sets up autocomplete for the customer card and code boxes through the sales controller
        /// and shows the company name. It then starts the first bill with newForm, which moves
        /// focus again according to the customer-card setting.
        /// </summary>
        private void SalesForm_Load(object sender, EventArgs e)
        {
            saleCont.autocompleteCustomer(txtCustCard);
            saleCont.autocompleteShorCode(txtCode);

            this.lbl_shopName.Text = Program.companyProfile.CompanyName.ToString();

            this.txtCode.Focus();

            newForm();
        }

        /// <summary>
        /// Rebuilds the item-name combo from itemsTable, so GetAllitems must have run first.
        /// </summary>
        private void ComboItemName()
        {
            DataTable comboItemsTable = new DataTable();

            comboItemsTable.Columns.Add("ID", typeof(int));
            comboItemsTable.Columns.Add("item_name", typeof(string));

            // Adds a blank entry (ID 0, a single space) ahead of the real items.
            comboItemsTable.Rows.Add(0, " ");

            if (itemsTable.Rows.Count >= 0)
            {
                foreach (DataRow row in itemsTable.Rows)
                {
                    // Each entry reads name, a dash and the labelled price, so an item named Rice
                    // priced 120.00 shows as "Rice - 120.00". The ID goes through Convert.ToInt32,
                    // so item IDs must convert to whole numbers.
                    comboItemsTable.Rows.Add((Convert.ToInt32(row["ID"])), ((row["item_name"]).ToString()) + " - " + ((row["labled_price"]).ToString()));
                }

            }

            // With these members set, SelectedValue gives the item ID while the box shows the
            // name-and-price text.
            txtItemName.DataSource = comboItemsTable;
            txtItemName.DisplayMember = "item_name";
            txtItemName.ValueMember = "ID";

        }
        /// <summary>
        /// Resets the window for a new bill, and the order of steps matters. Items load before the
        /// combo is built from them, invoiceDetails is created before CurrentInvoiceNumber writes
        /// to it, and the bill table is rebuilt before the grid is unbound and the panels are
        /// cleared.
        /// </summary>
        private void newForm()
        {
            GetAllitems();
            ComboItemName();
            GetAllCustomer();

            invoiceDetails = new InvoiceBillDetails();

            // When the customer display option is on, it is reset to show 0.00.
            if (Program.systemSettingInfo.CustomerDisplay)
                Program.ShowLabelAndData(0, "0.00");

            if (Program.systemSettingInfo.Awholesalebusiness)
                chkWholesale.Checked = true;
            else
                chkWholesale.Checked = false;


            // update TAX 
            checkCardPayFee.Text = "Card Payment Fee " + Program.systemChagesInfo.CardPaymentFee.ToString() + " %";
            // The check box captions show the configured rates; a TAX setting of 8, for example,
            // shows "TAX 8 %".
            checkTax.Text = "TAX " + Program.systemChagesInfo.TAX.ToString() + " %";

            CreateDataTable();

            ClearCustomer();

            // Each call reads the stored counter and sends it back through
            // UpdateNextInvoiceNumber, so this runs once per new bill.
            InvoiceNumber = CurrentInvoiceNumber();
            lblInvoiceNo.Text = InvoiceNumber.ToString();

            lblUser.Text = Program.userDetails.UseryName.ToString();
            lblLocation.Text = Program.companyProfile.Location.ToString();

            // Unbinding the grid removes the previous bill's rows from view. The new table in dt
            // is not bound here.
            gridDataDetails.DataSource = null;
            ClearHeadPanel();
            ClearSidepanel();

            if (CustomerCard == true)
            {
                // With the customer-card option on, each bill starts at the card box so a customer
                // can be picked before items are entered.
                txtCustCard.Focus();

                ClearCustomer();
            }
            else
                txtCode.Focus();
        }
       
        /// <summary>
        /// Also sets wholesale back to the shop's default ("A wholesale business"), so a customer's
        /// wholesale pricing never carries over to the next customer.
        /// </summary>
        private void ClearCustomer()
        {
            // Zeroes the stored customer values as well as their labels, so no earlier customer's
            // code, points or due stay attached to the next bill.
            CusCode = 0;
            CusName = "";
            Points = 0.00M;
            CusDue = 0.00M;

            txtCustCard.Text = "";
            lblCustomerName.Text = "";
            lblPoints.Text = "0.00";
            lblDueAmount.Text = "0.00";

            chkWholesale.Checked = Program.systemSettingInfo.Awholesalebusiness;
        }
        private void ClearSidepanel()
        {
            // Resets every total shown in the side panel and unticks the card-fee and TAX boxes,
            // so neither charge is switched on at the start of a bill.
            lblSubTot.Text = "0.00";
            txtDiscountPer.Text = "";
            txtDiscount.Text = "";
            lblNetTot.Text = "0.00";
            lblCardPayFee.Text = "0.00";
            lblTotAmount.Text = "0.00";
            lblItemCount.Text = "0";

            checkCardPayFee.Checked = false;
            checkTax.Checked = false;
        }
        /// <summary>
        /// Builds the empty bill table. Prices, quantities and totals are decimal, ID is stored as
        /// text, and count is an int. The table is both stored in dt and returned.
        /// </summary>
        private System.Data.DataTable CreateDataTable()
        {
            dt = new System.Data.DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("item_name", typeof(string));
            dt.Columns.Add("labled_price", typeof(decimal));
            dt.Columns.Add("special_price", typeof(decimal));
            dt.Columns.Add("quantity", typeof(decimal));
            dt.Columns.Add("total_price", typeof(decimal));
            dt.Columns.Add("full_tot_price", typeof(decimal));
            dt.Columns.Add("InStock", typeof(decimal));
            dt.Columns.Add("ReOder", typeof(decimal));
            dt.Columns.Add("count", typeof(int));


            return dt;
        }
        /// <summary>
        /// Builds the invoice number from the stored code, the last two digits of the year, a
        /// two-digit month, a two-digit day and the counter padded to four digits. It also replaces
        /// the shared sales controller and clears the previous number on invoiceDetails before
        /// starting.
        /// </summary>
        private string CurrentInvoiceNumber()
        {
            invoiceDetails.InvoiceNumber = string.Empty;

            saleCont = new SalesControler();
            invoiceInfo = saleCont.GetInvoiceInfo();

            DateTime CurDate = DateTime.Now;

            // When today is later than the stored invoice date, the stored date is moved to today.
            // The counter restarts at 1 only if that update reports success; a failed update keeps
            // the old counter.
            if (CurDate.Date > Convert.ToDateTime(invoiceInfo.InvDate.ToString()))
            {
                bool Update = saleCont.UpdateInvoiceDate(ref invoiceInfo, CurDate.ToString("yyyy/MM/dd"));
                if (Update == true)
                {
                    invoiceInfo.InvNumber = 1;
                }
            }

            // year[2] and year[3] are the last two digits of a four-digit year.
            char[] year = CurDate.Year.ToString().ToCharArray();
            string Month = CurDate.Month.ToString();
            // Month and day are padded to two digits, so month 3 becomes "03" and day 9 becomes
            // "09".
            if (CurDate.Month.ToString().Length == 1)
                Month = "0" + Month;
            string Date = CurDate.Day.ToString();
            if (CurDate.Day.ToString().Length == 1)
                Date = "0" + Date;

            string number = invoiceInfo.InvNumber.ToString();
            string code = invoiceInfo.InvCode.ToString();

            // Pads the counter to four digits: 7 becomes "0007", 42 becomes "0042" and 315 becomes
            // "0315". Numbers with four or more digits are left as they are.
            if (number.Length == 1)
                number = "000" + number;
            else if (number.Length == 2)
                number = "00" + number;
            else if (number.Length == 3)
                number = "0" + number;

            // For code "C", year digits "2" and "4", month "03", day "09" and counter "0007", the
            // result is "C24030907" plus the rest of the padded counter, i.e. "C2403090007".
            invoiceDetails.InvoiceNumber = code + year[2].ToString() + year[3].ToString() + Month + Date + number;

            //Update IN voice Number
            saleCont.UpdateNextInvoiceNumber(invoiceInfo.InvNumber, invoiceInfo.InvCode, false);
            // The same UpdateNextInvoiceNumber call is made with true when the window closes.
            return invoiceDetails.InvoiceNumber;
        }
        /// <summary>
        /// Reloads the shared item table from the sales controller. It runs at construction and
        /// again on every new bill, so price and stock changes show up on the next bill.
        /// </summary>
        private void GetAllitems()
        {
            itemsTable = saleCont.GetAllItems();
            if (!Program.companyProfile.IsEnglish)
            {
                // Removing the English column first lets the Sinhala column be renamed to
                // item_name. Every later lookup and the combo then read the Sinhala text without
                // any change.
                itemsTable.Columns.Remove("item_name");
                itemsTable.Columns["item_name_sinhala"].ColumnName = "item_name";
            }
        }

        /// <summary>
        /// Sends the current counter back with true, blanks the customer display when that option
        /// is on, and closes the window.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            saleCont.UpdateNextInvoiceNumber(invoiceInfo.InvNumber, invoiceInfo.InvCode, true);

            if (Program.systemSettingInfo.CustomerDisplay)
                Program.ShowLabelAndData(0, "0.00");

            Close();
        }
        /// <summary>
        /// Minimizes the window and blanks the customer display when that option is on.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;

            if (Program.systemSettingInfo.CustomerDisplay)
                Program.ShowLabelAndData(0, "0.00");
        }
        /// <summary>
        /// Refreshes the header clock on each tick. The long time and date formats follow the
        /// current culture.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.lblTime.Text = DateTime.Now.ToLongTimeString();

            this.lblDate.Text = DateTime.Now.ToLongDateString();
        }

        /// <summary>
        /// Price boxes go back to 0.00, while quantity, stock, reorder and buying cost go blank.
        /// The reorder box loses its stock colour, and the item combo is rebuilt from itemsTable.
        /// </summary>
        private void ClearHeadPanel()
        {
            txtCode.Text = "";
            txtItemName.Text = "";
            txtQnt.Text = "";
            txtSpecPrice.Text = "0.00";
            txtLabPrice.Text = "0.00";
            txtTotPrice.Text = "0.00";
            txtInStock.Text = "";
            txtReoder.Text = "";
            txtBuyingCost.Text = "";
            txtReoder.BackColor = Color.White;
            ComboItemName();
        }

        /// <summary>
        /// A KeyEventArgs carries one KeyCode, so at most one of these branches runs for each key
        /// press.
        /// </summary>
        private void ShortCutKey(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                txtCode.Focus();
            }
            if (e.KeyCode == Keys.F2)
            {
                txtItemName.Focus();
            }
            if (e.KeyCode == Keys.F3)
            {
                txtQnt.Focus();
            }
            if (e.KeyCode == Keys.F4)
            {
                // F4 and F8 flip their check boxes, so pressing the same key twice returns the box
                // to where it started.
                if (chkWholesale.Checked == false)
                {
                    chkWholesale.Checked = true;
                }
                else
                {
                    chkWholesale.Checked = false;
                }
            }
            if (e.KeyCode == Keys.F8)
            {
                if (checkCardPayFee.Checked == false)
                {
                    checkCardPayFee.Checked = true;
                }
                else
                {
                    checkCardPayFee.Checked = false;
                }
            }
            if (e.KeyCode == Keys.F9)
            {
                // F9 starts payment from whichever box holds focus.
                Payment();
            }
            if (e.KeyCode == Keys.F10)
            {

            }
            if (e.KeyCode == Keys.F11)
            {
                txtDiscountPer.Focus();
            }
            if (e.KeyCode == Keys.F12)
            {
                txtDiscount.Focus();
            }

            // Every key, whether handled above or not, is then passed on to BtnClose_KeyDown.
            BtnClose_KeyDown(sender, e);
        }

        /// <summary>
        /// F5, F6 and F7 open the quantity, labelled-price and special-price cells for editing. They
        /// act on the current row, or on the last row when no row is selected.
        /// </summary>
        private void GridShortCutKey(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.F5)
            {
                int columnIndex = quantity.Index;
                // With no current cell the null-conditional gives -1. SelectedRows counts only
                // whole selected rows, so when just a cell is selected the last row is still
                // chosen; with 4 rows that is row 3.
                int CIndex = gridDataDetails.CurrentCell?.RowIndex ?? -1;
                if (gridDataDetails.SelectedRows.Count == 0)
                    CIndex = gridDataDetails.Rows.Count - 1;
                // Keeps the chosen row and column inside the grid before it moves CurrentCell; an
                // empty bill has no current cell and no row, so the key does nothing.
                if ((CIndex >= 0) && (CIndex < gridDataDetails.Rows.Count) && (columnIndex < gridDataDetails.Columns.Count))
                {
                    gridDataDetails.CurrentCell = gridDataDetails.Rows[CIndex].Cells[columnIndex];
                    // BeginEdit(true) opens the cell with all its text selected, so typing
                    // replaces the old value.
                    gridDataDetails.BeginEdit(true);

                }
            }

            if (e.KeyCode == Keys.F6)
            {
                int columnIndex = labled_price.Index;
                int CIndex = gridDataDetails.CurrentCell?.RowIndex ?? -1;
                if (gridDataDetails.SelectedRows.Count == 0)
                    CIndex = gridDataDetails.Rows.Count - 1;
                if ((CIndex >= 0) && (CIndex < gridDataDetails.Rows.Count) && (columnIndex < gridDataDetails.Columns.Count))
                {
                    gridDataDetails.CurrentCell = gridDataDetails.Rows[CIndex].Cells[columnIndex];
                    gridDataDetails.BeginEdit(true);
                }
            }

            if (e.KeyCode == Keys.F7)
            {
                int columnIndex = special_price.Index;
                int CIndex = gridDataDetails.CurrentCell?.RowIndex ?? -1;
                if (gridDataDetails.SelectedRows.Count == 0)
                    CIndex = gridDataDetails.Rows.Count - 1;
                if ((CIndex >= 0) && (CIndex < gridDataDetails.Rows.Count) && (columnIndex < gridDataDetails.Columns.Count))
                {
                    gridDataDetails.CurrentCell = gridDataDetails.Rows[CIndex].Cells[columnIndex];
                    gridDataDetails.BeginEdit(true);
                }
            }
        }


        /// <summary>
        /// Routes keys in the item-name box to the same form and grid shortcuts the code box uses.
        /// </summary>
        private void txtItemName_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
            GridShortCutKey(sender, e);
        }


        /// <summary>
        /// Handles Enter (item lookup), Down (jump to the bill grid) and then the shared shortcuts.
        /// Any exception thrown during these steps ends in the catch block, which clears the code
        /// box.
        /// </summary>
        private void txtCode_KeyDown(object sender, KeyEventArgs e)
        {
            ComFuntion = new CommonFuntion();

            try
            {

                if (e.KeyCode == Keys.Return)
                {
                    // Enter ends a 10-character code, which txtCode_TextChanged then reads as a
                    // weighed item's scale code.
                    if (txtCode.Text.Length == 10)
                        txtCode_TextChanged(sender, e);

                    if (!String.IsNullOrWhiteSpace(txtCode.Text))
                    {
                        // Doubling single quotes keeps the typed code inside the quoted literal of
                        // the DataTable.Select filter; for example, O'Neil becomes O''Neil. ID is
                        // tried only when no PartNo matches.
                        string TextCode = txtCode.Text.Trim().Replace("'", "''");
                        DataRow[] getRow = itemsTable.Select("PartNo = '" + TextCode + "'");
                        if (getRow.Length == 0)
                        {
                            getRow = itemsTable.Select("ID = '" + TextCode + "'");

                        }

                        if (getRow.Length != 0)
                        {

                            // If several rows match, each one overwrites the boxes in turn, so the
                            // last match is what stays shown.
                            foreach (DataRow Row in getRow)
                            {
                                txtItemName.Text = Row["item_name"].ToString();
                                txtLabPrice.Text = Row["labled_price"].ToString();
                                // The price depends on the IsWholesale field, not on the
                                // chkWholesale box. The total box shows the same price.
                                txtSpecPrice.Text = (IsWholesale == true) ? Row["wholesale_price"].ToString() : Row["special_price"].ToString();
                                txtTotPrice.Text = txtSpecPrice.Text;
                                txtInStock.Text = Row["InStock"].ToString();
                                txtReoder.Text = Row["ReOder"].ToString();
                                txtBuyingCost.Text = Row["buying_cost"].ToString();

                                decimal Stock, Reoder;
                                // Colours the reorder box by comparing stock with the reorder
                                // level. Stock 8 against a level of 5 gives green, 5 against 5
                                // gives yellow, and 2 against 5 gives red. An empty or non-numeric
                                // value in either box gives gray.
                                if (decimal.TryParse(txtInStock.Text, out Stock) && decimal.TryParse(txtReoder.Text, out Reoder))
                                {
                                    if (Stock > Reoder)
                                        txtReoder.BackColor = Color.Green;
                                    else if (Stock == Reoder)
                                        txtReoder.BackColor = Color.Yellow;
                                    else
                                        txtReoder.BackColor = Color.Red;
                                }
                                else
                                {
                                    // Invalid input
                                    txtReoder.BackColor = Color.Gray; // Set a default or error color
                                }
                            }
                            // Quantity is enabled, set to 1 and given focus, so the next keys
                            // enter the amount for this item.
                            txtQnt.Enabled = true;
                            txtQnt.Text = "1";
                            txtQnt.Focus();
                        }
                        else
                        {
                            // No row matched by PartNo or ID, so the code box is cleared for a new
                            // attempt.
                            MessageBox.Show("Invalid Item Code.");
                            txtCode.Clear();
                        }
                    }
                    else
                    {
                        // Enter on an empty or whitespace-only code clears the whole entry area
                        // instead of searching.
                        ClearHeadPanel();
                    }

                    // Marking the key handled and suppressing it keeps the Enter from being passed
                    // on to the text box.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                }

                if (e.KeyCode == Keys.Down)
                {
                    // Selects and scrolls to the last bill line, then moves focus to the grid so
                    // the grid shortcuts act on it. An empty bill shows a message instead.
                    if (gridDataDetails.Rows.Count > 0)
                    {
                        int rowCount = gridDataDetails.Rows.Count - 1;
                        gridDataDetails.Rows[rowCount].Selected = true;
                        gridDataDetails.FirstDisplayedScrollingRowIndex = rowCount;
                        gridDataDetails.Focus();
                    }
                    else
                    {
                        MessageBox.Show("No items.");
                    }
                }
                // All keys, Enter and Down included, then go through the form and grid shortcuts.
                ShortCutKey(sender, e);
                GridShortCutKey(sender, e);
            }
            catch (Exception ex)
            {
                // An ErrorForm is built from the exception message with the tag "TxtCodeError".
                // The user then sees a message and the code box is emptied.
                Controler.ErrorForm Err = new ErrorForm(ex.Message, "TxtCodeError");
                MessageBox.Show("Invalide Item Code.");
                txtCode.Text = "";
            }
        }

    }
}
