// Platzhalter für das 3D-Hostprogramm dx.exe, nicht der echte Renderer:
// statt der 3D-Ansicht eine Liste der Platten (ein Klick wählt die Platte),
// daneben das Panel des Core, dazu die Menüs Datei und Bearbeiten.
using System;
using System.Windows.Forms;
using Interface;

namespace dx
{
    class Hauptfenster : Form
    {
        public Szene Szene;
        readonly ListBox lbPlatten = new ListBox();
        readonly MenuStrip menue = new MenuStrip();
        readonly ToolStripMenuItem miDatei = new ToolStripMenuItem("Datei");
        readonly ToolStripMenuItem miBearbeiten = new ToolStripMenuItem("Bearbeiten");
        readonly ToolStripMenuItem miOeffnen, miSpeichern, miSpeichernUnter, miRueckgaengig, miWiederherstellen;
        PlatteH gewaehlt;
        bool listeVeraltet;

        public Hauptfenster()
        {
            Text = "Gekko3D";
            Width = 1200;
            Height = 850;

            miDatei.DropDownItems.Add("Neu", null, (s, e) => { if (AenderungenGesichert()) Model.Instance.OnClear(); });
            miOeffnen = (ToolStripMenuItem)miDatei.DropDownItems.Add("Öffnen...", null, (s, e) => { if (AenderungenGesichert()) Model.Instance.OnLoad(null); });
            miSpeichern = (ToolStripMenuItem)miDatei.DropDownItems.Add("Speichern", null, (s, e) => Model.Instance.OnSave());
            miSpeichernUnter = (ToolStripMenuItem)miDatei.DropDownItems.Add("Speichern unter...", null, (s, e) => Model.Instance.OnSaveAs(null));
            miDatei.DropDownItems.Add(new ToolStripSeparator());
            miDatei.DropDownItems.Add("Beenden", null, (s, e) => Close());
            miDatei.DropDownOpening += (s, e) =>
            {
                miOeffnen.Enabled = Model.Instance.OnLoadUpdate();
                miSpeichern.Enabled = Model.Instance.OnSaveUpdate();
                miSpeichernUnter.Enabled = Model.Instance.OnSaveAsUpdate();
            };
            miRueckgaengig = (ToolStripMenuItem)miBearbeiten.DropDownItems.Add("Rückgängig", null, (s, e) => Model.Instance.OnUndo());
            miWiederherstellen = (ToolStripMenuItem)miBearbeiten.DropDownItems.Add("Wiederherstellen", null, (s, e) => Model.Instance.OnRedo());
            miBearbeiten.DropDownOpening += (s, e) =>
            {
                miRueckgaengig.Enabled = Model.Instance.OnUndoUpdate();
                miWiederherstellen.Enabled = Model.Instance.OnRedoUpdate();
            };
            menue.Items.Add(miDatei);
            menue.Items.Add(miBearbeiten);

            lbPlatten.Dock = DockStyle.Left;
            lbPlatten.Width = 380;
            lbPlatten.Click += PlatteGeklickt;

            Controls.Add(lbPlatten);
            Controls.Add(menue);
            MainMenuStrip = menue;
            Application.Idle += (s, e) => { if (listeVeraltet) ListeFuellen(); };
        }

        // das Panel des Core füllt den Platz neben der Plattenliste
        public void PanelEinsetzen(Control panel)
        {
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            panel.BringToFront();
        }

        // die Szene meldet Änderungen, die Liste wird erst im Leerlauf neu gefüllt
        public void ListeAuffrischen()
        {
            listeVeraltet = true;
        }

        public void PlatteEntfernt(PlatteH platte)
        {
            if (gewaehlt == platte)
            {
                gewaehlt = null;
            }
        }

        void ListeFuellen()
        {
            listeVeraltet = false;
            lbPlatten.BeginUpdate();
            lbPlatten.Items.Clear();
            foreach (PlatteH p in Szene.Platten)
            {
                lbPlatten.Items.Add(p);
            }
            lbPlatten.SelectedItem = gewaehlt;
            lbPlatten.EndUpdate();
        }

        // ein Klick in der Liste ist eine Auswahl im 3D-Fenster
        void PlatteGeklickt(object sender, EventArgs e)
        {
            PlatteH platte = lbPlatten.SelectedItem as PlatteH;
            if (platte == null || platte == gewaehlt)
            {
                return;
            }
            PlatteH vorher = gewaehlt;
            gewaehlt = platte;
            if (vorher != null)
            {
                Model.Instance.OnSelChange(vorher, false);
            }
            Model.Instance.OnSelChange(platte, true);
        }

        // vor Neu, Öffnen und Schließen: ein geändertes Projekt speichern (Ja), verwerfen (Nein) oder nicht weitermachen (Abbrechen)
        bool AenderungenGesichert()
        {
            if (!Model.Instance.GetSaveChanges())
            {
                return true;
            }
            DialogResult antwort = MessageBox.Show(this, "Das Projekt wurde geändert. Änderungen speichern?", "Gekko3D", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (antwort == DialogResult.Yes)
            {
                Model.Instance.OnSave();
            }
            return antwort != DialogResult.Cancel;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !AenderungenGesichert();
            base.OnFormClosing(e);
        }
    }
}
