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
            grid.BackgroundColor = Color.FromName(Program.mainPanelColour);
            grid.EnableHeadersVisualStyles = false;
            grid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromName(Program.headPanelColour);
            grid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromName(Program.headTextColour);
            grid.DefaultCellStyle.ForeColor = Color.FromName(Program.textColour);
            grid.DefaultCellStyle.SelectionBackColor = Color.FromName(Program.sidePanelColour);
            grid.DefaultCellStyle.SelectionForeColor = Color.FromName(Program.textColour);
        }

        public void FormNormalButtonMain(Button button)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = Color.FromName(Program.headPanelColour);
            button.ForeColor = Color.FromName(Program.headTextColour);
        }
    }
}
