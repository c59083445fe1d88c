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
