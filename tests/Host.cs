using Core;
using Interface;

namespace Tests
{
    /// <summary> Startet wie dx.exe: Hauptfenster, Szene und CtrlPanel, beim Model angemeldet (das Model gibt es einmal je Testlauf, die Szene auch) </summary>
    static class Host
    {
        static dx.Szene szene;

        /// <summary> ein neues Panel wie beim Programmstart, ohne dass das Willkommenfenster während der Tests aufgeht </summary>
        public static CtrlPanel NeuesPanel()
        {
            // libgdiplus ist nicht threadsicher: die Finalizer der vorigen Tests (Schriften, StringFormat) hier laufen lassen,
            // nicht später neben dem Zeichnen
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            AppSettings.ShowWelcome = false;
            return new CtrlPanel();
        }

        public static dx.Szene Starten(out CtrlPanel panel)
        {
            panel = NeuesPanel();
            if (szene == null)
            {
                szene = new dx.Szene(new dx.Hauptfenster());
            }
            Model.Instance.Destroy();
            Model.Instance.Create(szene, panel);
            return szene;
        }
    }
}
