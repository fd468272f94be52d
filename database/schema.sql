-- Schema of the point-of-sale database (MariaDB). Holds every table and column that the
-- program's queries use and that UpdateControler does not add itself: its steps run at every
-- start and add ReOder/PartNo/RackNo/WarrentID to tbl_pos_items, Points/CustomerCard/
-- DateOfBirth/Description/Active to tbl_pos_customers, CustomerTP/LocationID/CustomerID/aUser/
-- Description/Cash/Card/Cheque/BankTrf to tbl_pos_invoice_details, SCcode/LocationID to
-- tbl_pos_company_profile, Paper to tbl_pos_ref_printer_settings, LocationID to
-- tbl_pos_cash_book, BankID to tbl_pos_cheques, and create the order, bank,
-- appointment, printer message, warranty, scale label, wholesale price, location and (on the
-- local connection) system device tables. They also seed the system actions, privileges,
-- charges, settings and locations.

CREATE DATABASE IF NOT EXISTS smart_pos_database CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE smart_pos_database;

-- Users, roles and what each role may do

CREATE TABLE tbl_pos_role (
  ID INT NOT NULL AUTO_INCREMENT,
  RoleName VARCHAR(255) NOT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_users (
  ID INT NOT NULL AUTO_INCREMENT,
  UseryName VARCHAR(255) NOT NULL,
  JobRole INT NOT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_system_action (
  ID INT NOT NULL AUTO_INCREMENT,
  ActionName VARCHAR(255) NOT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_privilage (
  ID INT NOT NULL AUTO_INCREMENT,
  RoleID INT NOT NULL,
  Action INT NOT NULL,
  IsTrue INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);

-- Shop, software company, printer, charges and settings

CREATE TABLE tbl_pos_company_profile (
  ID INT NOT NULL AUTO_INCREMENT,
  CompanyName VARCHAR(255) NOT NULL,
  Address VARCHAR(255) NOT NULL DEFAULT '',
  MobileNo VARCHAR(255) NOT NULL DEFAULT '',
  CompanyImage VARCHAR(255) NOT NULL DEFAULT '',
  IsEnglish INT NOT NULL DEFAULT 1,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_software_company_profile (
  ID INT NOT NULL AUTO_INCREMENT,
  SoftwareCompanyName VARCHAR(255) NOT NULL DEFAULT '',
  SoftwareCompanyAddress VARCHAR(255) NOT NULL DEFAULT '',
  SoftwareCompanyMobileNo VARCHAR(255) NOT NULL DEFAULT '',
  SoftwareCompanyURL VARCHAR(255) NOT NULL DEFAULT '',
  SoftwareCompanyWEB VARCHAR(255) NOT NULL DEFAULT '',
  SoftwareCompanyLogo VARCHAR(255) NOT NULL DEFAULT '',
  SoftwareCompanyCode VARCHAR(255) NOT NULL DEFAULT '',
  SoftwareCompanyAdd VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_ref_printer_settings (
  ID INT NOT NULL AUTO_INCREMENT,
  POSprinterName VARCHAR(255) NOT NULL DEFAULT '',
  POSpaperSize VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (ID)
);

-- One row per charge (Service Charge, Card Payment Fee, TAX, Loyalty Per), seeded by
-- UpdateControler.UpdateChagesTable.
CREATE TABLE tbl_pos_chages (
  ID INT NOT NULL AUTO_INCREMENT,
  ObjName VARCHAR(255) NOT NULL,
  ObjValue DECIMAL(10,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);

-- One row per switch, seeded by UpdateControler.UpdateSystemSettingTable.
CREATE TABLE tbl_pos_system_setting (
  ID INT NOT NULL AUTO_INCREMENT,
  ObjName VARCHAR(255) NOT NULL,
  ObjValue INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);

-- Saved positions of one bill's objects (Crystal units, twips), one row per Value_Name.
CREATE TABLE tbl_pos_bill_printing_setting (
  ID INT NOT NULL AUTO_INCREMENT,
  Object_Name VARCHAR(255) NOT NULL,
  Value_Name VARCHAR(255) NOT NULL,
  Lable_Name VARCHAR(255) NOT NULL DEFAULT '',
  Left_Margin DECIMAL(10,2) NOT NULL DEFAULT 0,
  Top_Margin DECIMAL(10,2) NOT NULL DEFAULT 0,
  Hight DECIMAL(10,2) NOT NULL DEFAULT 0,
  Width DECIMAL(10,2) NOT NULL DEFAULT 0,
  Lbl_Left_Margin DECIMAL(10,2) NOT NULL DEFAULT 0,
  Lbl_Top_Margin DECIMAL(10,2) NOT NULL DEFAULT 0,
  Lbl_Width DECIMAL(10,2) NOT NULL DEFAULT 0,
  Align VARCHAR(50) NOT NULL DEFAULT 'Left',
  Label_Align VARCHAR(50) NOT NULL DEFAULT 'Left',
  FontStyle VARCHAR(50) NOT NULL DEFAULT 'Regular',
  FontSize INT NOT NULL DEFAULT 8,
  Need_To_Print INT NOT NULL DEFAULT 1,
  PRIMARY KEY (ID)
);

-- Items and what they refer to

CREATE TABLE tbl_pos_units (
  ID INT NOT NULL AUTO_INCREMENT,
  UnitName VARCHAR(255) NOT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_suppliers (
  ID INT NOT NULL AUTO_INCREMENT,
  SuppliersName VARCHAR(255) NOT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_item_category (
  ID INT NOT NULL AUTO_INCREMENT,
  CategoryName VARCHAR(255) NOT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_item_sub_category (
  ID INT NOT NULL AUTO_INCREMENT,
  CategoryID INT NOT NULL,
  SubCategoryName VARCHAR(255) NOT NULL,
  PRIMARY KEY (ID)
);

-- `get` is a reserved word in MariaDB: queries that name it need the backticks.
CREATE TABLE tbl_pos_items (
  ID INT NOT NULL AUTO_INCREMENT,
  item_name VARCHAR(255) NOT NULL,
  item_name_sinhala VARCHAR(255) NOT NULL DEFAULT '',
  barcode VARCHAR(255) DEFAULT NULL,
  barcode2 VARCHAR(255) DEFAULT NULL,
  barcode3 VARCHAR(255) DEFAULT NULL,
  labled_price DECIMAL(10,2) NOT NULL DEFAULT 0,
  special_price DECIMAL(10,2) NOT NULL DEFAULT 0,
  wholesale_price DECIMAL(10,2) NOT NULL DEFAULT 0,
  buying_cost DECIMAL(10,2) NOT NULL DEFAULT 0,
  InStock DECIMAL(10,3) NOT NULL DEFAULT 0,
  buy INT NOT NULL DEFAULT 0,
  `get` INT NOT NULL DEFAULT 0,
  Category INT NOT NULL DEFAULT 0,
  SubCategory INT NOT NULL DEFAULT 0,
  unit INT NOT NULL DEFAULT 0,
  supplier INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);

-- Customers (Points and CustomerCard are added by UpdateControler.UpdateCustomertTable)

CREATE TABLE tbl_pos_customers (
  ID INT NOT NULL AUTO_INCREMENT,
  CustomerName VARCHAR(255) NOT NULL,
  CustomerMobileNo VARCHAR(255) NOT NULL DEFAULT '',
  BalanceAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
);

-- Invoices, job cards and bill lines

-- The invoice counter: code, next number and the day that number belongs to.
CREATE TABLE tbl_pos_invoice_number (
  ID INT NOT NULL AUTO_INCREMENT,
  InvCode VARCHAR(50) NOT NULL,
  InvNumber INT NOT NULL DEFAULT 1,
  InvDate DATE NOT NULL,
  PRIMARY KEY (ID)
);

-- InvoiceAmount is the bill total, InvoicePayAmount what was paid, InvoiceBalAmount the
-- balance; InvBalanceAmount and AdvanceAmount are the service shop's job card figures.
CREATE TABLE tbl_pos_invoice_details (
  ID INT NOT NULL AUTO_INCREMENT,
  InvNumber VARCHAR(255) NOT NULL DEFAULT '',
  SubTotalAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  DiscountAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  NetTotalAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  CardPaymentFee DECIMAL(10,2) NOT NULL DEFAULT 0,
  TAX DECIMAL(10,2) NOT NULL DEFAULT 0,
  InvoiceAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  InvoicePayAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  InvoiceBalAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  InvBalanceAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  AdvanceAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  PayMethod VARCHAR(50) NOT NULL DEFAULT '',
  Status VARCHAR(50) NOT NULL DEFAULT '',
  cUser INT NOT NULL DEFAULT 0,
  cDate DATETIME DEFAULT NULL,
  uDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

-- One row per supermarket bill line. ItemCode is the item's ID.
CREATE TABLE tbl_pos_supper_market_sales (
  ID INT NOT NULL AUTO_INCREMENT,
  InvoiceID INT NOT NULL,
  InvNumber VARCHAR(255) NOT NULL DEFAULT '',
  ItemCode INT NOT NULL,
  ItemName VARCHAR(255) NOT NULL DEFAULT '',
  LabledPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  SpecialPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  Quantity DECIMAL(10,3) NOT NULL DEFAULT 0,
  TotalPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  cUser INT NOT NULL DEFAULT 0,
  LocationID INT NOT NULL DEFAULT 1,
  cDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

-- Lines of a service shop job card (the job card is a tbl_pos_invoice_details row).
CREATE TABLE tbl_pos_service_shop_sales (
  ID INT NOT NULL AUTO_INCREMENT,
  JobCardID INT NOT NULL,
  ItemCode INT NOT NULL,
  ItemName VARCHAR(255) NOT NULL DEFAULT '',
  LabledPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  Quantity DECIMAL(10,3) NOT NULL DEFAULT 0,
  TotalPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  Status VARCHAR(50) NOT NULL DEFAULT '',
  cDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_restaurant_sales (
  ID INT NOT NULL AUTO_INCREMENT,
  ItemsCode INT NOT NULL,
  ItemsName VARCHAR(255) NOT NULL DEFAULT '',
  Price DECIMAL(10,2) NOT NULL DEFAULT 0,
  Quantity DECIMAL(10,3) NOT NULL DEFAULT 0,
  TotalPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  Status VARCHAR(50) NOT NULL DEFAULT '',
  cDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

-- Money in (Credit) and out (Debit) of the till; LocationID is added by UpdateCashBookTable.
CREATE TABLE tbl_pos_cash_book (
  ID INT NOT NULL AUTO_INCREMENT,
  Description VARCHAR(255) NOT NULL DEFAULT '',
  Credit DECIMAL(10,2) NOT NULL DEFAULT 0,
  Debit DECIMAL(10,2) NOT NULL DEFAULT 0,
  cUser INT NOT NULL DEFAULT 0,
  cDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

-- Credit payments. UpdateControler.crediterTable creates this table without LocationID when it
-- is missing, but the day's credit payments of one location read LocationID.
CREATE TABLE tbl_pos_crediter_info (
  ID INT NOT NULL AUTO_INCREMENT,
  Description VARCHAR(255) DEFAULT NULL,
  Credit DECIMAL(15,2) DEFAULT NULL,
  Debit DECIMAL(15,2) DEFAULT NULL,
  Method INT DEFAULT NULL,
  cUser VARCHAR(255) DEFAULT NULL,
  cDate DATETIME DEFAULT NULL,
  LocationID INT NOT NULL DEFAULT 1,
  PRIMARY KEY (ID)
);

-- BankID is added by UpdateChequeTable.
CREATE TABLE tbl_pos_cheques (
  ID INT NOT NULL AUTO_INCREMENT,
  ChequeNo VARCHAR(255) NOT NULL DEFAULT '',
  Amount DECIMAL(10,2) NOT NULL DEFAULT 0,
  ChequeDate DATE DEFAULT NULL,
  PRIMARY KEY (ID)
);

-- Medical centre

CREATE TABLE tbl_pos_patients (
  ID INT NOT NULL AUTO_INCREMENT,
  PatientName VARCHAR(255) NOT NULL DEFAULT '',
  PatientAddress VARCHAR(255) NOT NULL DEFAULT '',
  PatientMobileNo VARCHAR(255) NOT NULL DEFAULT '',
  PatientNIC VARCHAR(255) NOT NULL DEFAULT '',
  Age INT NOT NULL DEFAULT 0,
  Visite INT NOT NULL DEFAULT 0,
  cDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_invoice_medical (
  ID INT NOT NULL AUTO_INCREMENT,
  InvNumber VARCHAR(255) NOT NULL DEFAULT '',
  patientID INT NOT NULL DEFAULT 0,
  TotalAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  PayAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  BalAmount DECIMAL(10,2) NOT NULL DEFAULT 0,
  PayMethod VARCHAR(50) NOT NULL DEFAULT '',
  Status VARCHAR(50) NOT NULL DEFAULT '',
  LocationID INT NOT NULL DEFAULT 1,
  cDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

CREATE TABLE tbl_pos_medical_center (
  ID INT NOT NULL AUTO_INCREMENT,
  TreatmentID INT NOT NULL,
  TreatmentName VARCHAR(255) NOT NULL DEFAULT '',
  Price DECIMAL(10,2) NOT NULL DEFAULT 0,
  Quantity DECIMAL(10,3) NOT NULL DEFAULT 0,
  TotalPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  cDate DATETIME DEFAULT NULL,
  PRIMARY KEY (ID)
);

-- Seed rows

INSERT INTO tbl_pos_role (ID, RoleName) VALUES
  (1, 'Admin'),
  (2, 'Manager'),
  (3, 'Cashier');

INSERT INTO tbl_pos_users (ID, UseryName, JobRole) VALUES
  (1, 'admin', 1),
  (2, 'manager', 2),
  (3, 'cashier', 3);

INSERT INTO tbl_pos_company_profile (ID, CompanyName, Address, MobileNo, CompanyImage, IsEnglish) VALUES
  (1, 'Smart Super Market', 'No 1, Main Street', '0110000000', '', 1);

INSERT INTO tbl_pos_software_company_profile (ID, SoftwareCompanyName, SoftwareCompanyAddress,
  SoftwareCompanyMobileNo, SoftwareCompanyURL, SoftwareCompanyWEB, SoftwareCompanyLogo,
  SoftwareCompanyCode, SoftwareCompanyAdd) VALUES
  (1, 'Smart Software', 'No 2, Main Street', '0770000000', '', '', '', 'SS001', '');

INSERT INTO tbl_pos_invoice_number (ID, InvCode, InvNumber, InvDate) VALUES
  (1, 'INV', 1, CURDATE());

-- POSpaperSize must equal the text of one of the printer's paper sizes as System.Drawing lists
-- them for the CUPS queue named POSprinterName.
INSERT INTO tbl_pos_ref_printer_settings (ID, POSprinterName, POSpaperSize) VALUES
  (1, 'SmartPOS_Printer', '[PaperSize A4 Kind=Custom Height=1169 Width=826]');

INSERT INTO tbl_pos_units (ID, UnitName) VALUES (1, 'Nos');

INSERT INTO tbl_pos_suppliers (ID, SuppliersName) VALUES (1, 'General Supplier');

INSERT INTO tbl_pos_item_category (ID, CategoryName) VALUES (1, 'General');

-- Bill layouts of the supermarket cash and card bills, English and Sinhala. Value_Name is the
-- key the reprint looks up; Lable_Name is the caption printed beside the value.
INSERT INTO tbl_pos_bill_printing_setting (Object_Name, Value_Name, Lable_Name, Left_Margin,
  Top_Margin, Hight, Width, Lbl_Left_Margin, Lbl_Top_Margin, Lbl_Width, Align, Label_Align,
  FontStyle, FontSize, Need_To_Print)
SELECT o.Object_Name, v.Value_Name,
  CASE WHEN o.Object_Name LIKE '%Sinhala' THEN v.Lable_Sinhala ELSE v.Lable_English END,
  v.Left_Margin, v.Top_Margin, 240, v.Width, 100, v.Top_Margin, v.Lbl_Width,
  'Left', 'Left', 'Regular', 8, 1
FROM (
  SELECT 'Supper_Market_Cash_Bill_English' AS Object_Name
  UNION ALL SELECT 'Supper_Market_Cash_Bill_Sinhala'
  UNION ALL SELECT 'Supper_Market_Card_Bill_English'
  UNION ALL SELECT 'Supper_Market_Card_Bill_Sinhala'
) o
CROSS JOIN (
  SELECT 'Image' AS Value_Name, '' AS Lable_English, '' AS Lable_Sinhala,
         100 AS Left_Margin, 0 AS Top_Margin, 1000 AS Width, 0 AS Lbl_Width
  UNION ALL SELECT 'Company Name', '', '', 100, 0, 4000, 0
  UNION ALL SELECT 'Company Address', '', '', 100, 300, 4000, 0
  UNION ALL SELECT 'Company MobileNo', '', '', 100, 550, 4000, 0
  UNION ALL SELECT 'Invoice No', 'Invoice No :', 'බිල්පත් අංකය :', 1700, 850, 2400, 1500
  UNION ALL SELECT 'Table Name', 'Customer :', 'පාරිභෝගිකයා :', 1700, 1100, 2400, 1500
  UNION ALL SELECT 'Casher', 'Cashier :', 'අයකැමි :', 1700, 1350, 2400, 1500
  UNION ALL SELECT 'Date', 'Date :', 'දිනය :', 1700, 1600, 2400, 1500
  UNION ALL SELECT 'Time', 'Time :', 'වේලාව :', 1700, 1850, 2400, 1500
  UNION ALL SELECT 'Sub Total', 'Sub Total :', 'උප එකතුව :', 1700, 0, 2400, 1500
  UNION ALL SELECT 'Card Pay Fee', 'Card Pay Fee :', 'කාඩ් ගාස්තුව :', 1700, 250, 2400, 1500
  UNION ALL SELECT 'Tax', 'Tax :', 'බදු :', 1700, 500, 2400, 1500
  UNION ALL SELECT 'Net Total', 'Net Total :', 'ශුද්ධ එකතුව :', 1700, 750, 2400, 1500
  UNION ALL SELECT 'Discoun', 'Discount :', 'වට්ටම :', 1700, 1000, 2400, 1500
  UNION ALL SELECT 'Total', 'Total :', 'එකතුව :', 1700, 1250, 2400, 1500
  UNION ALL SELECT 'Pay Amount', 'Pay Amount :', 'ගෙවූ මුදල :', 1700, 1500, 2400, 1500
  UNION ALL SELECT 'Balance Amount', 'Balance :', 'ඉතිරි මුදල :', 1700, 1750, 2400, 1500
  UNION ALL SELECT 'BarCode', '', '', 100, 2100, 4000, 0
  UNION ALL SELECT 'Message', '', '', 100, 2600, 4000, 0
  UNION ALL SELECT 'Software Company Name', '', '', 100, 2900, 4000, 0
  UNION ALL SELECT 'Software Company Mobile', '', '', 100, 3150, 4000, 0
) v
;
