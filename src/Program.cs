using System;
using System.Windows.Forms;

static class Program
{
    /// <summary>
    /// Opens the sign-in window; the main window opens only from there.
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new ZenbeRa.Login());
    }
}
