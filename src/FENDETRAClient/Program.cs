/*
 * Runs the Windows Forms message loop with a new Ft_XtCodeList as the main window.
 */
namespace ZENLEREX.Client
{
    public static class Program
    {
        [System.STAThread]
        public static void Main()
        {
            System.Windows.Forms.Application.Run(new ZENLEREX.Client.Ft.Ft_XtCodeList());
        }
    }
}
