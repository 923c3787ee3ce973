using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        // Texts are loaded before the main form is built, so its controls find their captions.
        LanguageFile.Load();
        Application.Run(new MainForm2());
    }
}
