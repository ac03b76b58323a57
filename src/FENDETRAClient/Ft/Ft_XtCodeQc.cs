/*
 * Collects query conditions for Ft_XtCodeList. OK closes the dialog only when
 * CreateQueryConditionString succeeds, and the default button restores the inputs through
 * InputControlResume.
 */
namespace ZENLEREX.Client.Ft
{
    public class Ft_XtCodeQc : ZENLEREX.Win.Frm.FrmQueryConditionInput
    {
        private System.ComponentModel.Container components = null;

        public Ft_XtCodeQc() { InitializeComponent(); }

        protected override void Dispose(bool disposing)
        { if (disposing && components != null) components.Dispose(); base.Dispose(disposing); }

        private void InitializeComponent()
        {
            DefaultButton.Name = "DefaultButton"; DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            OkButton.Name = "OkButton"; OkButton.Click += new System.EventHandler(this.OkButton_Click);

            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(346, 229);
            this.InputControlsStylesCode = "Ft_XtCodeQc";
            this.Name = "Ft_XtCodeQc";
            this.StateExplain = false;
            this.Text = "查询条件";
        }

        private void DefaultButton_Click(object sender, System.EventArgs e) { InputControlResume(); }

        /// <summary>
        /// A false result keeps the dialog open so the input can be corrected.
        /// </summary>
        private void OkButton_Click(object sender, System.EventArgs e)
        { if (CreateQueryConditionString()) Close(); }
    }
}
