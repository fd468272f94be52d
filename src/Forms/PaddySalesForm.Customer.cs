/*
 * Handles the customer and general UI events of the paddy sales form: button tooltips, the logo
 * link, opening another sales window, focus highlighting, customer lookup and disposal. Pressing
 * Enter in the customer box searches the in-memory CustomerTB table and loads the matched customer
 * into shared fields and labels. Editing that box again clears those fields, so a customer must be
 * looked up again after any edit.
 */
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace SmartPOS.Forms
{
    public partial class PaddySalesForm : Form
    {
        #region General Method

        private void btnCardPay_MouseEnter(object sender, EventArgs e)
        {
            // The cast and null check make this do nothing if the handler is attached to a control
            // that is not a Button.
            var button = sender as Button;
            if (button != null) { toolTip.SetToolTip(button, "Card Payment."); }
        }
        private void imgLogo_Click(object sender, EventArgs e)
        {
            // An empty company URL skips launching anything.
            if (Program.softCompanyProfile.SoftwareCompanyURL != "") Process.Start(Program.softCompanyProfile.SoftwareCompanyURL);
        }
        private void btnNewFrom_Click(object sender, EventArgs e)
        {
            // Opens a separate, independent sales window and leaves the current one open.
            PaddySalesForm newSalesForm = new PaddySalesForm();
            newSalesForm.Show();
        }
        private void btnNewFrom_MouseEnter(object sender, EventArgs e)
        {
            var button = sender as Button;
            if (button != null) { toolTip.SetToolTip(button, "Add New Sales From."); }
        }
        private void button1_KeyDown(object sender, KeyEventArgs e)
        {
            ShortCutKey(sender, e);
        }
        #endregion

        private void txtCode_Enter(object sender, EventArgs e)
        {
            var txtBox = sender as TextBox;
            // This works with txtCode_Leave: the box is yellow while it has focus and turns back
            // to white when focus leaves.
            if (txtBox != null) { txtBox.BackColor = Color.Yellow; }
        }

        private void txtCode_Leave(object sender, EventArgs e)
        {
            var txtBox = sender as TextBox;
            if (txtBox != null) { txtBox.BackColor = Color.White; }
        }

        #region Customer information

        private void txtCustCard_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrWhiteSpace(txtCustCard.Text))
                {
                    // Doubling single quotes keeps DataTable.Select filters valid, so O'Neil
                    // becomes O''Neil instead of ending the string literal early.
                    string searchText = txtCustCard.Text.Replace("'", "''");
                    DataRow[] drSelect = CustomerTB.Select("CustomerCard = '" + searchText + "'");

                    // Searches card first, then mobile number, then name; the first field that
                    // matches wins, and only its first row is used.
                    if (drSelect.Length == 0) drSelect = CustomerTB.Select("CustomerMobileNo = '" + searchText + "'");
                    
                    if (drSelect.Length == 0) drSelect = CustomerTB.Select("CustomerName = '" + searchText + "'");

                    if (drSelect.Length != 0)
                    {
                        DataRow dr = drSelect[0];
                        CusCode = Convert.ToInt32(dr["ID"]);
                        CusName = dr["CustomerName"].ToString();
                        CusDue = Convert.ToDecimal(dr["BalanceAmount"]);
                        Points = Convert.ToDecimal(dr["Points"]);

                        lblCustomerName.Text = CusName;
                        lblPoints.Text = Points.ToString("0.00");
                        lblDueAmount.Text = CusDue.ToString("0.00");
                        // Marks the customer as chosen, switches to wholesale and moves on to
                        // product entry.
                        CustomerInfoSkip = false;
                        chkWholesale.Checked = true;
                        txtCode.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Customer not found.");
                        // Clears any customer data left over and puts focus back in the box to try
                        // again.
                        ClearCustomer();
                        txtCustCard.Focus();
                    }
                }

                // Stops Enter from going on to KeyPress processing once the lookup has been
                // handled.
                e.Handled = true;
                e.SuppressKeyPress = true;
            }

            // The shortcut handlers run for every key, Enter included.
            ShortCutKey(sender, e);
            GridShortCutKey(sender, e);
        }

        private void txtCustCard_TextChanged(object sender, EventArgs e)
        {
            // Any non-empty edit throws away the loaded customer. Clearing the box to empty keeps
            // the previous values.
            if (txtCustCard.Text != "")
            {
                CusCard = "";
                CusCode = 0;
                CusName = "";
                lblCustomerName.Text = "";
                CusMobile = "";
                Points = 0;
                lblPoints.Text = "";
                CusDue = 0;
                lblDueAmount.Text = "";
            }
        }
        #endregion
        #region Dispose Method

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
