// Platzhalter für das 3D-Hostprogramm dx.exe, nicht der echte Renderer:
// erzeugt das CtrlPanel des Core, meldet Szene und Panel beim Model an und zeigt das Fenster.
using System;
using System.Windows.Forms;
using Interface;

namespace dx
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // wie WinForms unter Windows: ein Fehler in einem Ereignis wird gemeldet, das Programm läuft weiter
            Application.ThreadException += (s, e) => MessageBox.Show(e.Exception.Message, "dx - Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);

            Hauptfenster fenster = new Hauptfenster();
            Szene szene = new Szene(fenster);
            Core.CtrlPanel panel = new Core.CtrlPanel();
            Model.Instance.Create(szene, panel);
            fenster.PanelEinsetzen(Model.Instance.GetControl());
            Application.Run(fenster);
        }
    }
}
