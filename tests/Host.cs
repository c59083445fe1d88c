using Core;
using Interface;

namespace Tests
{
    /// <summary> Startet wie dx.exe: Hauptfenster, Szene und CtrlPanel, beim Model angemeldet (das Model gibt es einmal je Testlauf) </summary>
    static class Host
    {
        static dx.Szene szene;

        public static dx.Szene Starten(out CtrlPanel panel)
        {
            panel = new CtrlPanel();
            if (szene == null)
            {
                szene = new dx.Szene(new dx.Hauptfenster());
                Model.Instance.Create(szene, panel);
            }
            return szene;
        }
    }
}
