using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using SmartPOS.Controler;
using SmartPOS.Forms;

namespace SmartPOS
{
    static class Program
    {
        public static string ConnectionString;
        public static string ConnectionStringLocal;

        public static UserDetails userDetails = new UserDetails();
        public static CompanyProfile companyProfile = new CompanyProfile();
        public static SoftwareCompanyProfile softCompanyProfile = new SoftwareCompanyProfile();
        public static SystemSettingInfo systemSettingInfo = new SystemSettingInfo();
        public static SystemChagesInfo systemChagesInfo = new SystemChagesInfo();
        public static PrinterInfo printerInfo = new PrinterInfo();
        public static SystemDevices systemDevices = new SystemDevices();
        public static bool IsEng;

        // Colour names for Color.FromName.
        public static string headPanelColour = "SteelBlue";
        public static string mainPanelColour = "WhiteSmoke";
        public static string sidePanelColour = "LightSteelBlue";
        public static string headTextColour = "White";
        public static string textColour = "Black";

        /// <summary>
        /// MySql.Data 6.9.12 reads SHOW WARNINGS after every statement that leaves a note or a
        /// warning, and MariaDB sends those rows in utf8mb3, a name the driver does not know for
        /// the character set it knows as utf8; the driver is told that they are the same.
        /// </summary>
        static Program()
        {
            Type charSetMap = typeof(MySqlConnection).Assembly.GetType("MySql.Data.MySqlClient.CharSetMap");
            IDictionary mapping = (IDictionary)charSetMap.GetField("mapping", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            mapping["utf8mb3"] = mapping["utf8"];
        }

        static Form customerDisplay;
        static Label customerDisplayLabel;
        static Label customerDisplayData;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ConnectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            ConnectionStringLocal = ConfigurationManager.ConnectionStrings["ConnectionStringLocal"].ConnectionString;

            UpdateDatabase();
            LoadSettings(int.Parse(ConfigurationManager.AppSettings["UserID"]));

            Application.Run(new PaddySalesForm());
        }

        /// <summary>
        /// Runs every upgrade step once; each adds only what is missing.
        /// </summary>
        public static void UpdateDatabase()
        {
            UpdateControler update = new UpdateControler();
            update.UpdateItemTable();
            update.CreateOrderList();
            update.CreateOrder();
            update.UpdateSystemAction();
            update.UpdateChequeTable();
            update.CreateBankTable();
            update.InsertSysDevices();
            update.UpdatePrinterSettings();
            update.crediterTable();
            update.AppointmentTable();
            update.UpdateChagesTable();
            update.UpdateCustomertTable();
            update.MessageTable();
            update.WarrentyTable();
            update.ScaleLableTable();
            update.WholesalePriceTable();
            update.UpdateSystemSettingTable();
            update.UpdateCashBookTable();
            update.InsertLocationTable();
            update.UpdateCompanyTable();
            update.UpdateInvoiceTable();
        }

        /// <summary>
        /// Loads the user, the profiles, the printer, the charges, the switches and the devices.
        /// </summary>
        public static void LoadSettings(int userId)
        {
            BaseControler db = new BaseControler();
            foreach (DataRow row in db.FillDataTable("SELECT ID, UseryName, JobRole FROM tbl_pos_users WHERE ID = @id;", ConnectionString, new MySqlParameter("@id", userId)).Rows)
            {
                userDetails = new UserDetails
                {
                    UserID = Convert.ToInt32(row["ID"]),
                    UseryName = row["UseryName"].ToString(),
                    JobRole = Convert.ToInt32(row["JobRole"])
                };
            }

            foreach (DataRow row in db.FillDataTable("SELECT SoftwareCompanyName, SoftwareCompanyMobileNo, SoftwareCompanyURL FROM tbl_pos_software_company_profile LIMIT 1;", ConnectionString).Rows)
            {
                softCompanyProfile = new SoftwareCompanyProfile
                {
                    SoftwareCompanyName = row["SoftwareCompanyName"].ToString(),
                    SoftwareCompanyMobileNo = row["SoftwareCompanyMobileNo"].ToString(),
                    SoftwareCompanyURL = row["SoftwareCompanyURL"].ToString()
                };
            }

            foreach (DataRow row in db.FillDataTable("SELECT tcp.*, tl.Location FROM tbl_pos_company_profile tcp LEFT JOIN tbl_pos_locations tl ON tl.ID = tcp.LocationID LIMIT 1;", ConnectionString).Rows)
            {
                companyProfile = new CompanyProfile
                {
                    CompanyName = row["CompanyName"].ToString(),
                    Address = row["Address"].ToString(),
                    MobileNo = row["MobileNo"].ToString(),
                    CompanyImage = row["CompanyImage"].ToString(),
                    IsEnglish = Convert.ToInt32(row["IsEnglish"]) == 1,
                    LocationID = Convert.ToInt32(row["LocationID"]),
                    Location = row["Location"].ToString(),
                    SoftName = softCompanyProfile.SoftwareCompanyName,
                    SoftMobileNo = softCompanyProfile.SoftwareCompanyMobileNo
                };
            }
            IsEng = companyProfile.IsEnglish;

            foreach (DataRow row in db.FillDataTable("SELECT POSprinterName, POSpaperSize FROM tbl_pos_ref_printer_settings LIMIT 1;", ConnectionString).Rows)
            {
                printerInfo = new PrinterInfo
                {
                    POSprinterName = row["POSprinterName"].ToString(),
                    POSpaperSize = row["POSpaperSize"].ToString()
                };
            }

            // Each row's ObjName, without its spaces, is the name of the property it sets:
            // 'Card Payment Fee' sets CardPaymentFee, 'A wholesale business' Awholesalebusiness.
            systemChagesInfo = new SystemChagesInfo();
            foreach (DataRow row in db.FillDataTable("SELECT ObjName, ObjValue FROM tbl_pos_chages;", ConnectionString).Rows)
            {
                typeof(SystemChagesInfo).GetProperty(row["ObjName"].ToString().Replace(" ", ""))
                    ?.SetValue(systemChagesInfo, Convert.ToDecimal(row["ObjValue"]));
            }

            systemSettingInfo = new SystemSettingInfo();
            foreach (DataRow row in db.FillDataTable("SELECT ObjName, ObjValue FROM tbl_pos_system_setting;", ConnectionStringLocal).Rows)
            {
                typeof(SystemSettingInfo).GetProperty(row["ObjName"].ToString().Replace(" ", ""))
                    ?.SetValue(systemSettingInfo, Convert.ToInt32(row["ObjValue"]) == 1);
            }

            systemDevices = new SystemDevices();
            foreach (DataRow row in db.FillDataTable("SELECT CustomerDisplayPort, CustomerDisplayWindows FROM tbl_pos_system_devices LIMIT 1;", ConnectionStringLocal).Rows)
            {
                systemDevices.COMPort = row["CustomerDisplayPort"].ToString();
                systemDevices.CustomerDisplayWindows = Convert.ToInt32(row["CustomerDisplayWindows"]) == 1;
            }
        }

        /// <summary>
        /// The customer display. Line 0 resets it, 1 shows an item's price, 2 the bill total. With
        /// CustomerDisplayWindows set a small window facing the customer shows them; otherwise
        /// they go to the pole display on COMPort.
        /// </summary>
        public static void ShowLabelAndData(int line, string data)
        {
            string label = line == 1 ? "Price" : "Total";
            if (systemDevices.CustomerDisplayWindows)
            {
                if (customerDisplay == null || customerDisplay.IsDisposed)
                {
                    customerDisplayLabel = new Label { Dock = DockStyle.Top, Height = 40, Font = new Font(FontFamily.GenericSansSerif, 18) };
                    customerDisplayData = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight, Font = new Font(FontFamily.GenericSansSerif, 36, FontStyle.Bold) };
                    customerDisplay = new Form { Text = "Customer Display", Size = new Size(420, 160), TopMost = true };
                    customerDisplay.Controls.Add(customerDisplayData);
                    customerDisplay.Controls.Add(customerDisplayLabel);
                    customerDisplay.Show();
                }
                customerDisplayLabel.Text = label;
                customerDisplayData.Text = data;
            }
            else
            {
                try
                {
                    using (SerialPort port = new SerialPort(systemDevices.COMPort, 9600))
                    {
                        port.Open();
                        // Form feed clears the pole; the label and the figure fill its 20 columns.
                        port.Write("\f" + label.PadRight(20 - data.Length) + data);
                    }
                }
                catch (Exception ex)
                {
                    ErrorForm er = new ErrorForm(ex.Message, "Customer display on " + systemDevices.COMPort);
                    er.ShowDialog();
                }
            }
        }
    }
}
