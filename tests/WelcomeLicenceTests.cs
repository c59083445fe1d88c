/*
 * Tests the welcome, extras and licence tabs of the start window. Private OrderForm handlers are
 * invoked by reflection through Handler, which rethrows the inner exception, so assertions see the
 * handler's own exception. Oeffnen starts the host panel and opens the window on a tab.
 * LizenzserverStarten runs a local licence server on a free port and points
 * AppSettings.LicenseServer at it; the test puts the old setting back in finally. Each test closes
 * its window in finally, and the licence tests also check that nothing gets unlocked or saved.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Core;
using Xunit;

namespace Tests
{
    /// <summary> Willkommensfenster (Start, Extras) und die Freischaltung mit Preisanfrage, die gesperrt bleiben </summary>
    public class WelcomeLicenceTests : ImProgrammordner
    {
        static T Feld<T>(OrderForm fenster, string name)
        {
            // Only non-public instance fields declared on OrderForm are found. The cast throws if
            // the field holds another type.
            return (T)typeof(OrderForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fenster);
        }

        static void Handler(OrderForm fenster, string name, object sender, EventArgs e)
        {
            try
            {
                // new[] { sender, e } is an object array because sender is typed object, so it
                // matches Invoke's parameter list.
                typeof(OrderForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fenster, new[] { sender, e });
            }
            catch (TargetInvocationException ex)
            {
                // Capture keeps the inner exception's original stack trace when it is rethrown.
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
        }

        /// <summary> Öffnet das Startfenster wie der Knopf "Start" und betritt den Reiter (0 START, 3 PREISANFRAGE, 5 EXTRAS) </summary>
        static OrderForm Oeffnen(int reiter)
        {
            CtrlPanel panel;
            Host.Starten(out panel);
            OrderForm fenster = new OrderForm();
            fenster.Show(panel);
            // TabControl reports a change only when the index differs. Selecting 1 first makes the
            // switch to reiter a real change, also for tab 0, so the tab's entry handling runs.
            Feld<TabControl>(fenster, "mainTabs").SelectedIndex = 1;
            Feld<TabControl>(fenster, "mainTabs").SelectedIndex = reiter;
            return fenster;
        }

        /// <summary> Startet den Platzhalter-Lizenzserver auf einem freien Port und trägt ihn als AppSettings.LicenseServer ein </summary>
        static Process LizenzserverStarten()
        {
            // Port 0 lets the system pick a free port, which is read from LocalEndpoint. The
            // listener is stopped so the server can bind that port.
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            string adresse = "http://127.0.0.1:" + ((IPEndPoint)frei.LocalEndpoint).Port;
            frei.Stop();
            string exe = Path.Combine(Application.StartupPath, "lizenzserver.exe");
            bool mono = Type.GetType("Mono.Runtime") != null;
            // Under Mono the exe path goes to the mono runtime as its first argument; otherwise
            // the exe starts directly. The address is passed with a trailing slash.
            Process server = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + adresse + "/")
                { UseShellExecute = false, RedirectStandardOutput = true });
            server.StandardOutput.ReadLine(); // meldet sich, sobald er zuhört
            AppSettings.LicenseServer = adresse;
            return server;
        }

        [Fact]
        public void Willkommen_ZuletztVerwendeteProjekte_UndSondermaterial()
        {
            // The settings file that the right-click removal is expected to rewrite.
            string gekkoXml = Path.Combine(Application.StartupPath, "gekko.xml");
            OrderForm start = null;
            try
            {
                Host.NeuesPanel().OnClear();
                IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
                schrank.Description = "Schrank Willkommen";
                schrank.Initialize();
                ProjectController.CurrentProject.Articles.Add(schrank);
                // The saved project that the recent list opens later.
                string datei = Path.Combine(Directory.GetCurrentDirectory(), "Test_Willkommen.gko");
                ProjectXmlExporter.WriteProjectXml(ProjectController.CurrentProject, datei);
                string fehlt = Path.Combine(Directory.GetCurrentDirectory(), "Test_Fehlt.gko");
                // The missing file is added first and the saved one second. The list then shows
                // the saved file first, so row 1 is the missing entry.
                AppSettings.AddRecentProject(fehlt);
                AppSettings.AddRecentProject(datei);

                start = Oeffnen(0);
                ListBox liste = Feld<ListBox>(start, "listRecent");
                // The list must mirror AppSettings.GetProjectList in the same order.
                Assert.Equal(AppSettings.GetProjectList(), liste.Items.Cast<string>());
                // Rechtsklick entfernt den Eintrag und speichert die gekko.xml
                Rectangle zeile = liste.GetItemRectangle(1);
                // The right-click lands 5 pixels inside row 1, so the handler maps it to that row;
                // Yes confirms the removal.
                var meldungen = Dialoge.Beantworten(() => Handler(start, "RemoveRecentEntry", liste, new MouseEventArgs(MouseButtons.Right, 1, zeile.X + 5, zeile.Y + 5, 0)), DialogResult.Yes);
                Assert.Equal(new[] { "Gekko3D: Soll der Eintrag aus der Liste gelöscht werden!\n\nEintrag:" + fehlt }, meldungen);
                Assert.DoesNotContain(fehlt, liste.Items.Cast<string>());
                Assert.DoesNotContain(fehlt, File.ReadAllText(gekkoXml));
                // Doppelklick öffnet das Projekt und schließt das Fenster
                Host.NeuesPanel().OnClear();
                liste.SelectedIndex = 0;
                // A double left click on the selected first row loads that project without any
                // message.
                Assert.Empty(Dialoge.Beantworten(() => Handler(start, "OpenRecentFile", liste, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0))));
                Assert.Equal(new[] { "Schrank Willkommen" }, ProjectController.CurrentProject.Articles.Select(a => a.Description));
                Assert.True(start.IsDisposed);

                // EXTRAS, zweimal betreten: die neun Sondermaterialien stehen je einmal in der Auswahl
                start = Oeffnen(5);
                // Leaving to tab 0 and coming back to 5 enters the tab twice, and the nine entries
                // must not be added a second time.
                Feld<TabControl>(start, "mainTabs").SelectedIndex = 0;
                Feld<TabControl>(start, "mainTabs").SelectedIndex = 5;
                ComboBox auswahl = Feld<ComboBox>(start, "SpecialMaterialBox");
                Assert.Equal(Enumerable.Range(1, 9).Select(i => "SONDERMAT" + i), auswahl.Items.Cast<string>());
                // The handlers called below validate ThicknessBox as the plate length and LimitBox
                // as the thickness-8 value.
                TextBox bezeichnung = Feld<TextBox>(start, "SpecialMaterialNameBox"), laenge = Feld<TextBox>(start, "ThicknessBox"), staerke8 = Feld<TextBox>(start, "LimitBox");
                bezeichnung.Text = "eiche/roh";
                laenge.Text = "9000";
                staerke8.Text = "7.5";
                // Three handlers run in one capture. The thickness value is accepted, so only two
                // messages appear.
                meldungen = Dialoge.Beantworten(() =>
                {
                    Handler(start, "ValidateDesignationInput", bezeichnung, EventArgs.Empty);
                    Handler(start, "OnPlateLengthValidating", laenge, EventArgs.Empty);
                    Handler(start, "OnPlateThickness8Validating", staerke8, EventArgs.Empty);
                });
                Assert.Equal(2, meldungen.Count);
                Assert.Contains("- Darf nur aus Großbuchstaben bestehen!\n- Enhält verbotene Zeichen!", meldungen[0]);
                Assert.Contains("Plattenlänge:\n\n- Darf den Wert:  5000 nicht überschreiten!", meldungen[1]);
                // Each handler rewrites its box: the name is upper-cased with / replaced by _, the
                // length is capped at 5000, and 7.5 is shown with a decimal comma.
                Assert.Equal(new[] { "EICHE_ROH", "5000", "7,5" }, new[] { bezeichnung.Text, laenge.Text, staerke8.Text });
                // Wechsel des Sondermaterials übernimmt die Angaben
                auswahl.SelectedIndex = 2;
                // Changing the selection stores the typed values under the material shown before,
                // SONDERMAT1, whose code joins name and thickness as EICHE_ROH-07.5. It then loads
                // the name of the newly chosen SONDERMAT3.
                Handler(start, "OnSpecialMaterialNameChanged", auswahl, EventArgs.Empty);
                Assert.Equal("EICHE_ROH-07.5", SpecialBoardMaterial.PanelRegistry["SONDERMAT1"].Code08);
                Assert.Equal(5000f, SpecialBoardMaterial.PanelRegistry["SONDERMAT1"].Width);
                Assert.Equal("SONDERMAT3", bezeichnung.Text);
                // eine ungültige oder leere Zahl wird gemeldet und beendet das Programm nicht
                laenge.Text = "1.2.3";
                // 1.2.3 is not a number: the message is shown and the handler returns normally.
                Assert.Contains("- Ungültiger Zahlenwert!", Dialoge.Beantworten(() => Handler(start, "OnPlateLengthValidating", laenge, EventArgs.Empty))[0]);
                laenge.Text = "";
                auswahl.SelectedIndex = 4;
                // With an empty length the switch is answered by a request for valid numbers.
                Assert.Equal(new[] { "Gekko3D: Bitte geben Sie für das Sondermaterial gültige Zahlenwerte ein!" },
                    Dialoge.Beantworten(() => Handler(start, "OnSpecialMaterialNameChanged", auswahl, EventArgs.Empty)));
            }
            finally
            {
                if (start != null) start.Close();
                // Called in finally, so it runs even when an assertion above fails.
                SpecialBoardMaterial.RefreshAllPanels();
            }
        }

        [Fact]
        public void Freischaltcode_ServerLehntAb()
        {
            // Kept so it can be restored in finally, because LizenzserverStarten overwrites it.
            string lizenzServer = AppSettings.LicenseServer;
            Process server = LizenzserverStarten();
            OrderForm start = Oeffnen(3);
            try
            {
                Button anfordern = Feld<Button>(start, "buttonPaymentDetails");
                var meldungen = Dialoge.Beantworten(anfordern.PerformClick);
                // Without an email the request stops at step 1. Last is used because other texts
                // may come before this one.
                Assert.Equal(": Bitte geben Sie zuerst bei Schritt 1 eine korrekte Emailadresse ein!", meldungen.Last());

                Feld<TextBox>(start, "EmailBox").Text = " kunde@beispiel.de ";
                meldungen = Dialoge.Beantworten(anfordern.PerformClick);
                // The address with leading and trailing spaces appears trimmed in the
                // confirmation. The local server's answer then leads to the error message.
                Assert.Equal("Gekko3D: Ist die Emailadresse korrekt?\n\nkunde@beispiel.de", meldungen[0]);
                Assert.StartsWith(": Es ist ein Fehler aufgetreten, versuchen Sie es späther noch einmal.", meldungen[1]);

                // ohne Server: GetResponse hat kein try/catch, die WebException geht aus dem Klick heraus
                server.Kill();
                // WaitForExit ensures the server has stopped before the next click.
                server.WaitForExit();
                Assert.Throws<WebException>(() => Dialoge.Beantworten(anfordern.PerformClick));
            }
            finally
            {
                // The server may already have ended through the kill above, so it is only killed
                // when still running.
                if (!server.HasExited) server.Kill();
                AppSettings.LicenseServer = lizenzServer;
                start.Close();
            }
        }

        [Fact]
        public void Freischalten_JederSchluesselWirdAbgelehnt_LieferanschriftNichtGespeichert()
        {
            string benutzer = Path.Combine(Application.StartupPath, "Benutzer.xml");
            // Preconditions: no saved user data and no valid licence.
            Assert.False(File.Exists(benutzer));
            Assert.False(UserProfile.IsValid);
            OrderForm start = Oeffnen(3);
            try
            {
                Button freischalten = Feld<Button>(start, "buttonPayment");
                // The missing-fields message lists them in form order, starting with Anrede and
                // Vorname.
                Assert.Contains(Dialoge.Beantworten(freischalten.PerformClick), m => m.StartsWith("Gekko3D: Folgende Angaben fehlen noch:\n\nAnrede\nVorname\n"));
                // felder and werte are paired by index.
                string[] felder = { "TitleBox", "FirstNameBox", "SurnameBox", "StreetBox", "HouseNumberBox", "PostalCodeBox", "CityBox", "ContactPersonBox", "EmailBox" };
                string[] werte = { "Herr", "Max", "Muster", "Hauptstraße", "1", "12345", "Musterstadt", "Max Muster", "max@beispiel.de" };
                for (int i = 0; i < felder.Length; i++)
                {
                    Feld<TextBox>(start, felder[i]).Text = werte[i];
                }
                // An empty key, a short letter code and a digit group are each rejected with the
                // same message; Last skips any texts shown before it.
                foreach (string schluessel in new[] { "", "YABCDEZ", "1234-5678-90" })
                {
                    Feld<TextBox>(start, "LicenseKeyBox").Text = schluessel;
                    Assert.Equal("Gekko3D: Der Schlüssel ist ungültig, die Freischaltung ist fehlgeschlagen!", Dialoge.Beantworten(freischalten.PerformClick).Last());
                }
                Assert.False(UserProfile.IsValid);
                // The locked panel stays shown after the failed attempts.
                Assert.True(Feld<Panel>(start, "LockedPanel").Visible);

                // Saving the default delivery address is refused as well and must not create
                // Benutzer.xml.
                var meldungen = Dialoge.Beantworten(() => Handler(start, "OnSaveDefaultDeliveryClick", null, EventArgs.Empty));
                Assert.Equal(new[] { "Gekko3D: Der Schlüssel ist ungültig, die Benutzerdaten können nicht geändert werden!" }, meldungen);
                Assert.False(File.Exists(benutzer));
            }
            finally
            {
                start.Close();
            }
        }

        [Fact]
        public void Preisanfrage_ReiterBleibtGesperrt_UndLaesstDieProjektdaten()
        {
            Assert.False(UserProfile.IsValid);
            OrderForm start = Oeffnen(3);
            ProjectSettings projekt = ProjectController.CurrentProject;
            // Project values set before the tab is used, so the test can check afterwards that
            // nothing overwrote them.
            projekt.Subtitle = "Kueche Meier";
            projekt.DeliveryAddress.LastName = "Meier";
            try
            {
                Assert.True(Feld<Panel>(start, "LockedPanel").Visible);
                Assert.False(Feld<Panel>(start, "ActivePanel").Visible);
                Assert.False(Feld<Panel>(start, "ActiveDetailsPanel").Visible);
                Assert.False(Feld<Button>(start, "buttonAddressLookup").Visible);  // Preisanfrage senden
                Assert.False(Feld<Button>(start, "buttonAccountCheck").Visible);   // Standard-Lieferanschrift speichern
                // While locked, the middle two rows of RowLayoutPanel are collapsed to height 0.
                Assert.Equal(new[] { 131f, 0f, 0f, 880f }, Feld<TableLayoutPanel>(start, "RowLayoutPanel").RowStyles.Cast<RowStyle>().Select(r => r.Height));

                // den Reiter verlassen und auf ihm schließen: Kommission und Lieferadresse bleiben, wie sie waren
                Feld<TabControl>(start, "mainTabs").SelectedIndex = 0;
                Assert.Equal(new[] { "Kueche Meier", "Meier" }, new[] { projekt.Subtitle, projekt.DeliveryAddress.LastName });
                // Returning to tab 3 leaves the window on that tab when finally closes it.
                Feld<TabControl>(start, "mainTabs").SelectedIndex = 3;
            }
            finally
            {
                start.Close();
            }
            // Checked again after Close, to cover closing the window while on the locked tab.
            Assert.Equal(new[] { "Kueche Meier", "Meier" }, new[] { projekt.Subtitle, projekt.DeliveryAddress.LastName });
        }
    }
}
