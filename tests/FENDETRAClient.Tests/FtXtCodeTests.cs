/*
 * Two UI tests on the code list forms. The first fills the condition dialog, checks that the
 * default button empties a box, and checks that OK stores the expected filter and caption text and
 * disposes the dialog. The second sets a filter before showing the list, then checks that the
 * headers come from the style table and that only matching rows appear.
 */
namespace ZENLEREX.Client.Ft.Tests
{
    public class FtXtCodeTests
    {
        [Xunit.Fact]
        public void ConditionDialogBuildsConditionAndDefaultEmptiesInputs()
        {
            Ft_XtCodeQc dialog = new Ft_XtCodeQc();
            // Showing the dialog runs OnLoad, which creates the named boxes looked up below.
            dialog.Show();
            dialog.Controls["Code"].Text = "1";
            dialog.DefaultButton.PerformClick();
            Xunit.Assert.Equal("", dialog.Controls["Code"].Text);
            dialog.Controls["Code"].Text = "1";
            dialog.Controls["CodeName"].Text = "男";
            dialog.OkButton.PerformClick();
            Xunit.Assert.Equal("Code LIKE '%1%' AND CodeName LIKE '%男%'", dialog.QueryCondition);
            Xunit.Assert.Equal("代码:1 代码名称:男", dialog.TitleCondition);
            Xunit.Assert.True(dialog.IsDisposed);
        }

        [Xunit.Fact]
        public void ListLoadQueriesSetConditionUnderStyledHeaders()
        {
            Ft_XtCodeList list = new Ft_XtCodeList();
            list.ShowFormQuery = true;
            // The condition is set before Show, so the list's load path runs with it.
            list.QueryCondition = "Code LIKE '%1%'";
            list.Show();
            string shown = "";
            foreach (System.Windows.Forms.DataGridViewColumn column in list.gridQuery1.Columns)
                shown += column.HeaderText + " ";
            foreach (System.Windows.Forms.DataGridViewRow row in list.gridQuery1.Rows)
                shown += row.Cells["Code"].Value + " ";
            list.Close();
            // The expected text is the three captions followed by the Code of each matching row,
            // here 1 and 10.
            Xunit.Assert.Equal("代码类别 代码 代码名称 1 10 ", shown);
        }
    }
}
