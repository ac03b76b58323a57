/*
 * A dialog that builds one captioned text box per style column and turns the filled boxes into a
 * filter. OnLoad creates the boxes from the style table named InputControlsStylesCode, so that
 * field must be set before the form is shown. CreateQueryConditionString reads the boxes in
 * control order and, only on success, stores QueryCondition and TitleCondition. InputControlResume
 * empties every box.
 */
namespace ZENLEREX.Win.Frm
{
    public class FrmQueryConditionInput : System.Windows.Forms.Form
    {
        public System.Windows.Forms.Button DefaultButton = new System.Windows.Forms.Button();
        public System.Windows.Forms.Button OkButton = new System.Windows.Forms.Button();
        public string InputControlsStylesCode;
        public bool StateExplain;
        public string QueryCondition;
        public string TitleCondition;

        public FrmQueryConditionInput()
        {
            DefaultButton.Text = "默认";
            DefaultButton.Location = new System.Drawing.Point(170, 190);
            OkButton.Text = "确定";
            OkButton.Location = new System.Drawing.Point(255, 190);
            Controls.AddRange(new System.Windows.Forms.Control[] { DefaultButton, OkButton });
            // Pressing Enter in any box presses OkButton.
            AcceptButton = OkButton;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            System.Data.DataTable styles = CommonProcess.InputControlsStyles(InputControlsStylesCode);
            // Each style column adds one line, 30 pixels further down. For example, column 2 puts
            // its box at y=80 and its label at y=83, so the label text lines up with the box text.
            for (int i = 0; i < styles.Columns.Count; i++)
            {
                System.Windows.Forms.Label label = new System.Windows.Forms.Label();
                label.Text = styles.Rows[0][i].ToString();
                label.SetBounds(20, 23 + 30 * i, 80, 20);
                System.Windows.Forms.TextBox input = new System.Windows.Forms.TextBox();
                // The name lets the filter use the style column as a field name, and the tag holds
                // the caption used in messages and in the title.
                input.Name = styles.Columns[i].ColumnName;
                input.Tag = label.Text;
                input.SetBounds(100, 20 + 30 * i, 220, 21);
                Controls.AddRange(new System.Windows.Forms.Control[] { label, input });
                if (i == 0)
                    ActiveControl = input;
            }
            // The boxes exist before base.OnLoad raises Load, so Load handlers can find them by
            // name.
            base.OnLoad(e);
        }

        public void InputControlResume()
        {
            foreach (System.Windows.Forms.Control input in Controls)
                if (input is System.Windows.Forms.TextBox)
                    input.Text = "";
        }

        public bool CreateQueryConditionString()
        {
            string condition = "", title = "";
            foreach (System.Windows.Forms.Control input in Controls)
            {
                // Empty boxes add no clause, so when every box is empty both strings become empty.
                if (!(input is System.Windows.Forms.TextBox) || input.Text == "")
                    continue;
                // A single quote would end the quoted LIKE pattern. The message names the box by
                // its caption, and nothing is stored.
                if (input.Text.Contains("'"))
                {
                    System.Windows.Forms.MessageBox.Show(this, input.Tag + "不能含单引号", Text);
                    return false;
                }
                // For example, Code=1 and CodeName=男 give Code LIKE '%1%' AND CodeName LIKE '%男%',
                // a substring match per box joined with AND.
                condition += (condition == "" ? "" : " AND ") + input.Name + " LIKE '%" + input.Text + "%'";
                title += (title == "" ? "" : " ") + input.Tag + ":" + input.Text;
            }
            QueryCondition = condition;
            TitleCondition = title;
            return true;
        }
    }
}
