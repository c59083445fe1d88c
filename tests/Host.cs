using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Core;
using Interface;

namespace Tests
{
    /// <summary> Startet wie dx.exe: Hauptfenster, Szene und CtrlPanel, beim Model angemeldet (das Model gibt es einmal je Testlauf, die Szene auch) </summary>
    static class Host
    {
        /// <summary>
        /// Created on first use and shared by every later test in the run.
        /// </summary>
        static dx.Szene szene;
        /// <summary> das Fenster des Hosts mit seinen Menüs Datei und Bearbeiten </summary>
        public static dx.Hauptfenster Fenster;

        /// <summary> ein neues Panel wie beim Programmstart, ohne dass das Willkommenfenster während der Tests aufgeht </summary>
        public static CtrlPanel NeuesPanel()
        {
            // libgdiplus ist nicht threadsicher: die Finalizer der vorigen Tests (Schriften, StringFormat) hier laufen lassen,
            // nicht später neben dem Zeichnen
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
            // Set before the panel is built, so its startup sees the welcome window switched off.
            AppSettings.ShowWelcome = false;
            return new CtrlPanel();
        }

        public static dx.Szene Starten(out CtrlPanel panel)
        {
            panel = NeuesPanel();
            if (szene == null)
            {
                szene = new dx.Szene(Fenster = new dx.Hauptfenster());
            }
            // Destroy first so the model is attached only to the new panel.
            Model.Instance.Destroy();
            Model.Instance.Create(szene, panel);
            return szene;
        }
    }

    /// <summary> Testklassen, die in den Programmordner schreiben: jeder Test hinterlässt ihn, wie er ihn vorfand
    /// (gekko.xml wie vorher, seine neuen Dateien und Ordner entfernt, auch die Undo-Stände unter Data/UndoRedo) </summary>
    public abstract class ImProgrammordner : IDisposable
    {
        static readonly string gekkoXml = Path.Combine(Application.StartupPath, "gekko.xml");
        /// <summary>
        /// The field initializers run once per test, because xUnit creates a new instance for each
        /// test.
        /// </summary>
        readonly byte[] einstellungen = File.ReadAllBytes(gekkoXml);
        readonly string[] dateien = Dateien(), ordner = Ordner();

        static string[] Dateien()
        {
            return Directory.GetFiles(Application.StartupPath, "*", SearchOption.AllDirectories);
        }

        static string[] Ordner()
        {
            return Directory.GetDirectories(Application.StartupPath, "*", SearchOption.AllDirectories);
        }

        public void Dispose()
        {
            // New files go first, so the new folders are empty when deleted.
            foreach (string datei in Dateien().Except(dateien))
            {
                File.Delete(datei);
            }
            // Longer paths first, so subfolders go before their parents; Directory.Delete fails on
            // a folder that is not empty.
            foreach (string neu in Ordner().Except(ordner).OrderByDescending(o => o.Length))
            {
                Directory.Delete(neu);
            }
            // The exact bytes are restored, then reloaded so the in-memory settings match the
            // file.
            File.WriteAllBytes(gekkoXml, einstellungen);
            AppSettings.Load();
            // die Zeitgeber der Panels laufen weiter: wie in Host.NeuesPanel geht das Willkommenfenster während der Tests nicht auf
            AppSettings.ShowWelcome = false;
        }
    }
}
