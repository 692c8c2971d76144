namespace WeltaRia
{
    /// <summary>
    /// What .NET 6+ generates for a Windows Forms project and net48 lacks.
    /// </summary>
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}
