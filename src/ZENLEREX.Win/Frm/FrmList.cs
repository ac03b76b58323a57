/*
 * A list window with a toolbar, a one-row grid that shows the query condition, and a result grid
 * filling the rest. QueryOperation sends ServerQueryOperationObjectCode and QueryCondition to the
 * server and binds the returned table named QueryReturnTableName. It then relabels that table's
 * columns from the style table named InputControlsStylesCode, so all four fields must be set
 * before calling it. Pressing F1 anywhere lists the toolbar buttons' text and tooltips.
 */
namespace ZENLEREX.Win.Frm
{
    public class FrmList : System.Windows.Forms.Form
    {
        public System.Windows.Forms.ToolBar toolBarBase = new System.Windows.Forms.ToolBar();
        public System.Windows.Forms.ImageList imageListBase = new System.Windows.Forms.ImageList();
        public System.Windows.Forms.Panel TitleBar = new System.Windows.Forms.Panel();
        public GridQuery BrowseRowQueryCondition = new GridQuery();
        public GridQuery gridQuery1 = new GridQuery();
        public string InputControlsStylesCode;
        public string QueryReturnTableName;
        public string ServerQueryOperationObjectCode;
        public string QueryCondition;
        public bool ShowFormQuery;

        public FrmList()
        {
            // The form sees key presses before the focused child does, so F1 reaches OnKeyDown
            // from any control.
            KeyPreview = true;
            toolBarBase.ImageList = imageListBase;
            BrowseRowQueryCondition.ColumnHeadersVisible = false;
            BrowseRowQueryCondition.RowHeadersVisible = false;
            BrowseRowQueryCondition.Columns.Add("QueryCondition", "查询条件");
            // The GridQueryRows.Count setter creates the single row that
            // CommonProcess.BrowseRowData writes into.
            BrowseRowQueryCondition.Rows.Count = 1;
            TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            TitleBar.Height = 24;
            TitleBar.Controls.Add(BrowseRowQueryCondition);
            // Later controls in the collection dock first, so the toolbar takes the top edge, the
            // title bar sits under it, and gridQuery1 fills the remaining space.
            Controls.AddRange(new System.Windows.Forms.Control[] { gridQuery1, TitleBar, toolBarBase });
        }

        public void QueryOperation()
        {
            System.Data.DataSet result = new ZENLEREX.Server.ServerOperation().Query(ServerQueryOperationObjectCode, QueryCondition);
            System.Data.DataTable styles = CommonProcess.InputControlsStyles(InputControlsStylesCode);
            // Clearing drops columns generated from an earlier result, so only the new table's
            // columns are relabelled.
            gridQuery1.Columns.Clear();
            gridQuery1.DataSource = result.Tables[QueryReturnTableName];
            foreach (System.Windows.Forms.DataGridViewColumn column in gridQuery1.Columns)
                column.HeaderText = styles.Rows[0][column.DataPropertyName].ToString();
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != System.Windows.Forms.Keys.F1)
                return;
            string help = "";
            foreach (System.Windows.Forms.ToolBarButton button in toolBarBase.Buttons)
                if (button.Text != "")
                    help += button.Text + " " + button.ToolTipText + "\n";
            System.Windows.Forms.MessageBox.Show(this, help, "帮助");
        }
    }
}
