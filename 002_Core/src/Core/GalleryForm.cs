/*
 * Shows a picture gallery of a pulldown's options and checks XML files against an appended
 * checksum. GalleryForm reads the PulldownControl stored in a ComboBox's Tag, adds one flat image
 * button per option and filters them by the search text; clicking one writes its name back into
 * that ComboBox, records it as a favorite and closes the form. XmlChecksum appends a checksum
 * comment to an XML file and later recomputes it over the text without that comment. Both checksum
 * methods share ComputeChecksum, so any change to its arithmetic makes every previously stamped
 * file fail verification.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;

namespace Core
{
    public partial class GalleryForm : Form
    {
        public GalleryForm(ComboBox comboBox)
        {
            this.InitializeComponent();

            // Fonts are scaled here, and scaleFactor is set on both branches because LoadItems
            // uses it for the size of each item button's font.
            if (ProjectController.DpiScaled)
            {
                this.scaleFactor = ProjectController.DpiScale;
                this.Font = new Font(this.Font.FontFamily, this.Font.Size * this.scaleFactor);
                this.searchLabel.Font = new Font(this.searchLabel.Font.FontFamily, this.searchLabel.Font.Size * this.scaleFactor);
                this.searchTextBox.Font = new Font(this.searchTextBox.Font.FontFamily, this.searchTextBox.Font.Size * this.scaleFactor);
            }
            else
            {
                this.scaleFactor = 1.0f;
            }

            // The ComboBox must be stored before LoadItems runs, since LoadItems reads its Tag.
            this.sourceComboBox = comboBox;
            this.LoadItems();
        }

        public void LoadItems()
        {
            Cursor = Cursors.AppStarting;
            // Throws if the ComboBox's Tag is not a PulldownControl.
            PulldownControl pulldown = (PulldownControl) this.sourceComboBox.Tag;
            this.Text = pulldown.ParameterName;

            string[] options = pulldown.Options;

            for (int index = 0; index < options.Length; index++)
            {

                // The image file name is the pulldown's Path prefix, then the option text, then
                // ".jpg", under Materials/Textures/ItemGalerie; backslashes are turned into the
                // platform separator so the same Path values work on any OS.
                string  imagePath  = Path.Combine("Materials", "Textures", "ItemGalerie", pulldown.Path + options[index] + ".jpg").Replace('\\', Path.DirectorySeparatorChar);

                if (!File.Exists(imagePath))
                {
                    // Options without their own picture share the default image instead of failing
                    // in the Bitmap constructor.
                    imagePath = Path.Combine("Materials", "Textures", "ItemGalerie", "default.jpg");
                }

                Button itemButton = new Button();
                itemButton.FlatStyle = FlatStyle.Flat;
                this.itemPanel.Controls.Add(itemButton);
                itemButton.BackgroundImage = new Bitmap(imagePath);
                itemButton.BackgroundImageLayout = ImageLayout.Center;
                itemButton.BackColor = Color.White;
                itemButton.FlatAppearance.MouseOverBackColor = Color.White;
                itemButton.FlatAppearance.BorderColor = Color.DodgerBlue;
                itemButton.Padding = new System.Windows.Forms.Padding(2);
                itemButton.Location = new System.Drawing.Point(3, 3);
                // The button's Name holds the option text; ItemButton_Click writes it back to the
                // ComboBox.
                itemButton.Name = options[index];
                itemButton.Size = new System.Drawing.Size(300, 190);
                itemButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f * this.scaleFactor,
                                                    System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                                                    ((byte) (0)));
                itemButton.TextAlign = ContentAlignment.BottomCenter;
                itemButton.TextImageRelation = TextImageRelation.ImageAboveText;
                itemButton.Text = options[index];
                itemButton.UseVisualStyleBackColor = true;
                itemButton.Click += new EventHandler(this.ItemButton_Click);
                itemButton.MouseEnter += new EventHandler(this.ItemButton_MouseEnter);
                itemButton.MouseLeave += new EventHandler(this.ItemButton_MouseLeave);
                // Forces a single repaint once the 51st button has been added, so the first items
                // are drawn while the rest are still being created.
                if (index == 50)
                {
                    this.Refresh();
                }
            }

            Cursor = Cursors.Default;
        }

        private void ItemButton_Click(object sender, EventArgs e)
        {
            Button button = (Button) sender;

            // The form closes after a click whether or not a ComboBox is attached.
            if (this.sourceComboBox != null)
            {
                this.sourceComboBox.Text = button.Name;
                FavoritesForm.AddFavorite(button.Name);
            }

            this.Close();
        }

        private void ItemButton_MouseEnter(object sender, EventArgs e)
        {
            Button button = (Button) sender;
            // On hover the border grows from 1 to 3 while the padding drops from 2 to 0;
            // ItemButton_MouseLeave restores both values.
            button.Padding = new System.Windows.Forms.Padding(0);
            button.FlatAppearance.BorderSize = 3;
        }

        private void ItemButton_MouseLeave(object sender, EventArgs e)
        {
            Button button = (Button) sender;
            button.Padding = new System.Windows.Forms.Padding(2);
            button.FlatAppearance.BorderSize = 1;
        }

        private void SearchTextBox_TextChanged(object sender, EventArgs e)
        {
            string searchText = this.searchTextBox.Text;

            // An empty search text shows every button again.
            if (searchText != "")
            {
                // The panel is hidden while the buttons are toggled and shown again afterwards, so
                // it is not redrawn after each change.
                this.itemPanel.Visible = false;

                // Each control is cast to Button, which holds because LoadItems adds only buttons
                // to this panel.
                foreach (Button button in this.itemPanel.Controls)
                {
                    // Matching is a case-insensitive substring test: both texts are upper-cased,
                    // so "holz" matches a button titled "Eichenholz".
                    if (button.Text.ToUpper().Contains(searchText.ToUpper()))
                    {
                        button.Visible = true;
                    }
                    else
                    {
                        button.Visible = false;
                    }
                }

                this.itemPanel.Visible = true;
            }
            else
            {
                foreach (Button button in this.itemPanel.Controls)
                {
                    button.Visible = true;
                }
            }
        }

        private void SearchTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
    }

    internal static class XmlChecksum
    {
        /// <summary>
        /// Mittels folgendem Code wird unten in einer XML Datei noch ein Kommentar mit einer Prüfsumme angefügt
        /// damit lassen sich nachträgliche Änderungen an XML Dateien erkennen
        /// </summary>
        /// <param name="xmlFile"></param>
        public static bool AppendChecksum(string xmlFile)
        {
            System.IO.StreamWriter writer = null;
            System.IO.StreamReader reader = null;

            try
            {
                // FileExists already shows a message when the file is missing, so this branch only
                // returns false.
                if (FileExists(xmlFile))
                {
                    string content = "";
                    string checksum = "";

                    reader = new System.IO.StreamReader(xmlFile);
                    content = reader.ReadToEnd();
                    // The reader is closed before the same file is reopened for appending.
                    reader.Close();

                    checksum = ComputeChecksum(content);

                    // An empty checksum means ComputeChecksum failed and already showed its error,
                    // so the file is left unchanged.
                    if (checksum == "")
                    {
                        return false;
                    }
                    else
                    {
                        // Opening with append set to true leaves the existing text unchanged. The
                        // file gains a line break and then the comment line, each written with
                        // WriteLine, which is the layout VerifyChecksum removes.
                        writer = new System.IO.StreamWriter(xmlFile, true);
                        writer.WriteLine("");
                        writer.WriteLine("<!--Prüfsumme{" + checksum + "}-->");
                        writer.Close();
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehler in Modul PrüfsummeXML.XmlDateiMitPrüfsummeVersehen()\n" + ex.Message);

                if (writer != null)
                    writer.Close();

                if (reader != null)
                    reader.Close();

                return false;
            }
        }

        /// <summary>
        /// Es wird die xml Datei geöffnet und deren Textinhalt berechnet,
        /// der Wert wird mit dem im Kommentar verglichen
        /// </summary>
        public static bool VerifyChecksum(string xmlFile)
        {
            System.IO.StreamReader reader = null;

            try
            {
                reader = new System.IO.StreamReader(xmlFile);
                string content = reader.ReadToEnd();
                reader.Close();

                System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
                string checksumLine = "";

                // Splitting on '\n' keeps any '\r' at the end of each piece. Every line holding
                // the checksum marker is dropped from lines, and if there are several, only the
                // last one is kept in checksumLine.
                foreach (string line in content.Split('\n'))
                {
                    if (line.Contains("<!--Prüfsumme{"))
                    {
                        checksumLine = line;
                    }
                    else
                    {
                        lines.Add(line);
                    }
                }

                if (checksumLine == "")
                {
                    System.Windows.Forms.MessageBox.Show("In der XmlDatei konnte keine Prüfsumme gefunden werden");
                    return false;
                }

                string originalContent = "";

                // Rebuilds the text as it was before AppendChecksum ran. The last element is the
                // empty piece after the comment's final line break and is skipped. The element
                // before it carries the line break written ahead of the comment, so its trailing
                // '\r' is stripped. Example: "a\nb" stamped with "\r\n" line endings splits into
                // "a", "b\r", the comment, and ""; this yields "a\n" + "b", which is the original
                // text.
                for (int index = 0; index < lines.Count; index++)
                {
                    if (index < lines.Count - 2)
                    {
                        originalContent += lines[index] + "\n";
                    }

                    if (index == lines.Count - 2)
                    {
                        string lastLine = lines[index];

                        if (lastLine.EndsWith("\r"))
                            lastLine = lastLine.Substring(0, lastLine.Length - 1);

                        originalContent += lastLine;
                    }
                }

                string storedChecksum = "";
                bool insideBraces = false;

                // The stored value is every character after the first '{' up to the first '}'; a
                // line with no '{' gives an empty string, which cannot equal a real checksum.
                foreach (char character in checksumLine.ToCharArray())
                {
                    if (character == '{')
                    {
                        insideBraces = true;
                    }
                    else if (character == '}')
                    {
                        break;
                    }
                    else if (insideBraces)
                    {
                        storedChecksum += character.ToString();
                    }
                }

                if (storedChecksum == ComputeChecksum(originalContent))
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehler in Modul PrüfsummeXML.XmlDateiAufPrüfsummeTesten()\n" + ex.Message);

                if (reader != null)
                    reader.Close();

                return false;
            }
        }

        private static bool FileExists(string xmlFile)
        {
            if (System.IO.File.Exists(xmlFile))
            {
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Die XML Datei " + xmlFile + " existiert nicht!", "XML Datei fehlt");
                return false;
            }
        }

        /// <summary>
        /// Berechnet eine Prüfsumme vom String.
        /// Das Ergebnis ist in Hex Code.
        /// </summary>
        /// <param name="text"></param>
        private static string ComputeChecksum(string text)
        {
            try
            {
                // Starting from a fixed seed, each character's code is combined with its index in
                // one of three ways, depending on the index. Indexes divisible by 3 add (char -
                // index). Other even indexes subtract (char + index). All remaining indexes
                // subtract (char - index). Example for "AB": 'A' (65) at index 0 adds 65, and 'B'
                // (66) at index 1 subtracts 66 - 1 = 65, so the result is the seed again.
                long sum = 9876543210;
                char[] characters = text.ToCharArray();
                int addCount = 0;
                int subtractCount = 0;

                for (int index = 0; index < characters.Length; index++)
                {
                    if (index % 3 == 0)
                    {
                        long value = Convert.ToInt64(characters[index] - index);
                        sum += value;
                        addCount++;
                    }
                    else if (index % 2 == 0)
                    {
                        long value = Convert.ToInt64(characters[index] + index);
                        sum -= value;
                        subtractCount++;
                    }
                    else
                    {
                        sum -= Convert.ToInt64(characters[index]) - Convert.ToInt64(index);
                    }
                }

                // "X8" pads to at least eight hex digits, but a long can need more, so the length
                // of the string is not fixed.
                return sum.ToString("X8"); // mit X als Hex darstellen
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Fehler in Moudl PrüfsummeXML\n" + ex.Message);
                return "";
            }
        }
    }
}
