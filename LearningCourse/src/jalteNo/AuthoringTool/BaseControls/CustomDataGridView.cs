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

        /// <summary>
        /// A bound grid adds the list item of its new row when an edit begins there. The grid puts
        /// the item's row above the new row and makes it current, so the edit goes to the item.
        /// </summary>
        public override bool BeginEdit(bool selectAll)
        {
            if (DataSource != null && CurrentCell != null && CurrentCell.RowIndex == NewRowIndex && (CurrentCell.EditType != null || CurrentCell is IDataGridViewEditingCell))
                BindingContext[DataSource, DataMember].AddNew();
            return base.BeginEdit(selectAll);
        }

        /// <summary>
        /// Mono's grid, entering the new row, sets the list's position to its index; the list keeps
        /// its last item instead and moves the current cell there. Entering the new row again, at
        /// that position, keeps it current, so an edit there adds an item (BeginEdit).
        /// </summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            bool set = base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            if (set && rowIndex == NewRowIndex && CurrentCellAddress.Y != rowIndex)
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            return set;
        }

        /// <summary>
        /// A check box clicked in the new row begins its edit itself and then toggles; beginning
        /// the edit first lets the toggle reach the added item's check box.
        /// </summary>
        protected override void OnCellContentClick(DataGridViewCellEventArgs e)
        {
            if (CurrentCell is IDataGridViewEditingCell && CurrentCell.RowIndex == NewRowIndex)
                BeginEdit(false);
            base.OnCellContentClick(e);
        }

        /// <summary>
        /// Mono's grid adds the item as soon as the new row is entered: it drops the new row, which
        /// moves the current cell and ends that add, and the list's move to the item enters the row
        /// again, so two empty items come and the typed text is lost (Tab throws). A bound grid
        /// adds in BeginEdit instead; no editor listens for UserAddedRow.
        /// </summary>
        protected override void OnUserAddedRow(DataGridViewRowEventArgs e)
        {
            if (DataSource == null)
                base.OnUserAddedRow(e);
        }
    }
}
