/*
 * A read-only DataGridView that fills its parent and whose Rows collection also exposes a settable
 * Count. Because CreateRowsInstance is overridden, the base grid always builds a GridQueryRows, so
 * the cast in Rows holds.
 */
namespace ZENLEREX.Win.Frm
{
    public class GridQuery : System.Windows.Forms.DataGridView
    {
        public GridQuery()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            Dock = System.Windows.Forms.DockStyle.Fill;
            AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        }

        public new GridQueryRows Rows
        {
            get { return (GridQueryRows)base.Rows; }
        }

        protected override System.Windows.Forms.DataGridViewRowCollection CreateRowsInstance()
        {
            return new GridQueryRows(this);
        }

        public class GridQueryRows : System.Windows.Forms.DataGridViewRowCollection
        {
            public GridQueryRows(System.Windows.Forms.DataGridView grid) : base(grid) { }

            public new int Count
            {
                get { return base.Count; }
                // Setting Count sets the grid's RowCount, which adds or removes rows. This works
                // only while the grid has no DataSource.
                set { DataGridView.RowCount = value; }
            }
        }
    }
}
