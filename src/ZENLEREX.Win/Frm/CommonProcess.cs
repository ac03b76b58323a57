/*
 * Loads a named style table from InputControlsStyles.xml beside the executable, and writes one
 * value into the first row of each GridQuery placed directly in a given control.
 */
namespace ZENLEREX.Win.Frm
{
    public class CommonProcess
    {
        public static System.Data.DataTable InputControlsStyles(string stylesCode)
        {
            System.Data.DataSet styles = new System.Data.DataSet();
            styles.ReadXml(System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "InputControlsStyles.xml"));
            // When the XML holds no table of that name, the indexer gives null, and callers then
            // fail on first use.
            return styles.Tables[stylesCode];
        }

        public void BrowseRowData(System.Windows.Forms.Control control, string column, string value)
        {
            // Only direct children are searched, so a GridQuery nested in a panel, such as
            // FrmList's BrowseRowQueryCondition inside TitleBar, is reached only when that panel
            // is passed.
            foreach (System.Windows.Forms.Control grid in control.Controls)
                if (grid is GridQuery)
                    ((GridQuery)grid).Rows[0].Cells[column].Value = value;
        }
    }
}
