using System.Windows.Forms;

namespace jalteNo.AuthoringTool.BaseControls
{
    /// <summary>
    /// Grid of the question editors.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        /// <summary>
        /// The editors turn it off; a DataGridView never highlights the headers of the selected
        /// cells' columns, so off is how this grid always draws.
        /// </summary>
        public bool HighlightSelectedColumnHeaders { get; set; }
    }
}
