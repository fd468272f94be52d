using System.Drawing;
using System.Windows.Forms;

namespace SmartPOS.Controler
{
    /// <summary>
    /// Colours a grid and the main buttons of a form from Program's colour names.
    /// </summary>
    public class GridColourClass
    {
        public void setGridDetails(DataGridView grid)
        {
            grid.BackgroundColor = Color.FromName(Program.col2);
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromName(Program.col);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromName(Program.hText);
            grid.DefaultCellStyle.ForeColor = Color.FromName(Program.Text);
            grid.DefaultCellStyle.SelectionBackColor = Color.FromName(Program.col3);
            grid.DefaultCellStyle.SelectionForeColor = Color.FromName(Program.Text);
        }

        public void FormNormalButtonMain(Button button)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = Color.FromName(Program.col);
            button.ForeColor = Color.FromName(Program.hText);
        }
    }
}
