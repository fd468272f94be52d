using System.Drawing;
using System.Windows.Forms;

namespace SmartPOS.Controler
{
    /// <summary>
    /// Shows a failure: the message and the SQL (or the place) it came from.
    /// </summary>
    public class ErrorForm : Form
    {
        public ErrorForm(string message, string sql)
        {
            Text = "Error";
            Size = new Size(520, 320);
            StartPosition = FormStartPosition.CenterScreen;
            TextBox txtError = new TextBox
            {
                Multiline = true,
                ReadOnly = true,
                ScrollBars = ScrollBars.Vertical,
                Dock = DockStyle.Fill,
                Text = message + "\r\n\r\n" + sql
            };
            Button btnOk = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(txtError);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
        }
    }
}
