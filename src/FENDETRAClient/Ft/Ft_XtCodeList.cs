/*
 * Shows a maximized list form whose toolbar and Escape key drive queries. The query button opens
 * the Ft_XtCodeQc dialog, copies its condition into QueryCondition and its title text onto
 * TitleBar, then runs QueryOperation. Refresh reruns with the condition already held, and
 * ShowFormQuery chooses between these two paths on load.
 */
namespace ZENLEREX.Client.Ft
{
    public class Ft_XtCodeList : ZENLEREX.Win.Frm.FrmList
    {
        private System.Windows.Forms.ToolBarButton ExitButton;
        private System.Windows.Forms.ToolBarButton RefreshButton;
        private System.Windows.Forms.ToolBarButton SysHelpButton;
        private System.Windows.Forms.ToolBarButton SeparatorButton;
        private System.Windows.Forms.ToolBarButton QueryButton;
        private System.ComponentModel.IContainer components = null;

        public Ft_XtCodeList() { InitializeComponent(); }

        protected override void Dispose(bool disposing)
        { if (disposing && components != null) components.Dispose(); base.Dispose(disposing); }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Ft_XtCodeList));

            RefreshButton = new System.Windows.Forms.ToolBarButton();
            SeparatorButton = new System.Windows.Forms.ToolBarButton();
            SysHelpButton = new System.Windows.Forms.ToolBarButton();
            ExitButton = new System.Windows.Forms.ToolBarButton();
            QueryButton = new System.Windows.Forms.ToolBarButton();

            ((System.ComponentModel.ISupportInitialize)BrowseRowQueryCondition).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridQuery1).BeginInit();

            gridQuery1.Name = "gridQuery1";
            gridQuery1.Rows.Count = 2;

            toolBarBase.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] { QueryButton, RefreshButton, SeparatorButton, SysHelpButton, ExitButton });
            toolBarBase.Name = "toolBarBase";
            toolBarBase.Size = new System.Drawing.Size(1152, 43);
            toolBarBase.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.BaseSettoolBar_ButtonClick);

            imageListBase.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListBase.ImageStream");

            TitleBar.Name = "TitleBar";

            RefreshButton.ImageIndex = 8; RefreshButton.Tag = "RefreshButton"; RefreshButton.Text = "刷新";
            SeparatorButton.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            SysHelpButton.ImageIndex = 9; SysHelpButton.Tag = "SysHelpButton"; SysHelpButton.Text = "帮助"; SysHelpButton.ToolTipText = "系统帮助信息(F1)";
            ExitButton.ImageIndex = 10; ExitButton.Tag = "ExitButton"; ExitButton.Text = "退出";
            QueryButton.ImageIndex = 11; QueryButton.Tag = "QueryButton"; QueryButton.Text = "查询"; QueryButton.ToolTipText = "录入查询条件";

            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(592, 323);
            this.InputControlsStylesCode = "Ft_XtCodeList";
            this.Name = "Ft_XtCodeList";
            this.QueryReturnTableName = "ReturnTable";
            this.ServerQueryOperationObjectCode = "Ft_XtCode_Query";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Ft_XtCodeList_KeyDown);
            this.Load += new System.EventHandler(this.Ft_XtCodeList_Load);

            ((System.ComponentModel.ISupportInitialize)BrowseRowQueryCondition).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridQuery1).EndInit();
        }

        /// <summary>
        /// With bShowDialog true, a dialog closed with a null QueryCondition returns early and
        /// keeps the previous condition. With false, nothing runs until some condition has been
        /// set, so a refresh before any query does nothing.
        /// </summary>
        private void QueryButtonOperation(bool bShowDialog)
        {
            Ft_XtCodeQc frmQueryCondition;
            if (bShowDialog == true)
            {
                frmQueryCondition = new ZENLEREX.Client.Ft.Ft_XtCodeQc();
                frmQueryCondition.ShowDialog();
                if (frmQueryCondition.QueryCondition != null)
                {
                    QueryCondition = frmQueryCondition.QueryCondition;
                    ZENLEREX.Win.Frm.CommonProcess Cp = new ZENLEREX.Win.Frm.CommonProcess();
                    Cp.BrowseRowData(TitleBar, "QueryCondition", frmQueryCondition.TitleCondition);
                }
                else
                    return;
            }
            if (QueryCondition != null)
                QueryOperation();
        }

        private void BaseSettoolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button.Tag == null) return;
            string Tag = e.Button.Tag.ToString();
            // Dispatch matches the Tag strings set in InitializeComponent, so a renamed tag there
            // must be renamed here too; unknown tags fall through and are ignored.
            switch (Tag)
            {
                case "QueryButton": QueryButtonOperation(true); break;
                case "RefreshButton": QueryButtonOperation(false); break;
                // Help is raised by sending an F1 keystroke rather than by a direct call.
                case "SysHelpButton": System.Windows.Forms.SendKeys.Send("{F1}"); break;
                case "ExitButton": Close(); break;
            }
        }

        private void Ft_XtCodeList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        private void Ft_XtCodeList_Load(object sender, System.EventArgs e)
        {
            // True runs the query with the condition already held and skips the dialog; false
            // opens the dialog first.
            if (ShowFormQuery == true)
                QueryButtonOperation(false);
            else if (ShowFormQuery == false)
                QueryButtonOperation(true);
        }
    }
}
