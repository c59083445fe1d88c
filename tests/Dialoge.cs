/*
 * Runs an action while a timer answers every modal window that opens during it, and returns each
 * window's caption with its message text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary> Beantwortet die modalen Fenster (MessageBox, Dialoge), die während einer Aktion aufgehen, und merkt sich ihre Texte </summary>
    static class Dialoge
    {
        public static List<string> Beantworten(Action aktion, DialogResult antwort = DialogResult.OK, Action<Form> vorher = null)
        {
            List<string> texte = new List<string>();
            // A Windows Forms timer ticks through the message loop that a modal dialog runs, so it
            // fires while the action waits in ShowDialog.
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form fenster in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    // Only forms with a private msgbox_text field yield a message text; other
                    // dialogs are recorded with an empty text and get the vorher callback before
                    // they are answered.
                    FieldInfo text = fenster.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    texte.Add(fenster.Text + ": " + (text != null ? text.GetValue(fenster) : ""));
                    if (vorher != null && text == null)
                    {
                        vorher(fenster);
                    }
                    fenster.DialogResult = antwort;
                }
            };
            timer.Start();
            try
            {
                aktion();
            }
            finally
            {
                // Disposing stops the timer, so later tests are not answered.
                timer.Dispose();
            }
            return texte;
        }
    }
}
