/*
 * Loads and saves the current user's profile and default delivery address as an XML file next to
 * the executable, and decides from a stored key whether the user is granted access. The static
 * constructor reads the file once. ReadUserData fills the public static Address objects and the
 * customer id, then caches the key check in m_HasAccess, which IsValid returns. SaveUserData
 * writes the file only when the given key matches, appends a checksum through XmlChecksum and then
 * rereads the file. The key check rebuilds a code from the serial number of the application's
 * volume plus the e-mail text, and compares that code with the key.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.IO;

namespace Core
{
    /// <summary>
    /// Stellt die Benutzer-Daten der aktuell angemeldeten Person zur Verfügung
    /// erkennt anhand des Freigabeschlüssels wenn Zugriff auf Preise etc. erlaubt sind
    /// Freigabeschlüssel wird anhand des aktuellen Laufwerkes erzeugt (Laufwerkssernnumer)
    /// </summary>
    public class UserProfile
    {
        #region Membervariablen
        
        /// <summary>
        /// Every ReadUserData call sets this to true at its very start, even when the read fails.
        /// Only SaveUserData clears it, so IsValid rereads the file only after a save that did not
        /// reach its own reread.
        /// </summary>
        private static bool m_IsLoaded = false;  // mußte Benutzer neu ausgelesen werden
        /// <summary>
        /// Holds the cached result of VerifyLicenseKey over the loaded id and e-mail, and stays
        /// false until a matching key has been verified.
        /// </summary>
        private static bool m_HasAccess = false;  // hat der Benutzer Zugriff auf Tabu-Daten
        /// <summary>
        /// A shared, mutable instance that ReadUserData fills field by field. ExtraTwo holds the
        /// e-mail text that feeds the key check, and ExtraThree holds the contact person.
        /// </summary>
        public static Address UserAddress = new Address(); // alle Benutzer-Daten
        /// <summary>
        /// Filled from the StdLieferung element. ReadUserData never resets these objects, so values
        /// from an earlier read remain for any element the file lacks.
        /// </summary>
        public static Address DeliveryAddress = new Address(); // Stdadr für Lieferungen
        /// <summary>
        /// Resolved once, when the type initializes, to Benutzer.xml in the executable's folder.
        /// The drive whose serial feeds the key also comes from this same startup path.
        /// </summary>
        private static string m_FilePath = System.Windows.Forms.Application.StartupPath + "\\Benutzer.xml";
        /// <summary>
        /// Holds the inner XML of the IDC element, which VerifyLicenseKey compares against the
        /// computed code.
        /// </summary>
        private static string m_CustomerId = ""; // IDC zur Identifizierung
        /// <summary>
        /// Keeps this default unless a read of the file's Lieferbedingung text sets it.
        /// </summary>
        private static Lieferbedingung m_DeliveryCondition = Lieferbedingung.Abholung;

        #endregion Membervariablen

        #region Properties

        /// <summary>
        /// Gibt an ob der user über die nötigen Lizenzschlüssel verfügt um "nicht Öffentliche"
        /// Angaben in gekko3D anzuzeigen
        /// </summary>
        public static bool IsValid
        {
            get
            {

                // This is false only after SaveUserData has reset it without finishing its reread,
                // so this branch is normally skipped and the cached value is returned.
                if (!m_IsLoaded)
                {
                    ReadUserData();
                    // Recomputed even when ReadUserData returned false, using whatever id and
                    // e-mail are currently held.
                    m_HasAccess = VerifyLicenseKey(CustomerId, UserAddress.ExtraTwo);
                }
                
                return m_HasAccess;
            }
        }

        /// <summary>
        /// GIbt den Freigabecode( IDC ) an
        /// </summary>
        public static string CustomerId
        {
            get { return UserProfile.m_CustomerId; }
            private set { UserProfile.m_CustomerId = value; }
        }

        /// <summary>
        /// Gibt Lieferbedingung an
        /// </summary>
        public static Lieferbedingung DeliveryCondition
        {
            get { return UserProfile.m_DeliveryCondition; }
            private set { UserProfile.m_DeliveryCondition = value; }
        }
        #endregion Properties
        

        /// <summary>
        /// Konstruktor
        /// </summary>
        static UserProfile()
        {
            // Runs once before the first use of any member. A missing, rejected or unreadable file
            // leaves m_HasAccess false, and a parse error shows a message box during type
            // initialization.
            if (ReadUserData())
            {
                m_IsLoaded = true;
                m_HasAccess = VerifyLicenseKey(CustomerId, UserAddress.ExtraTwo);
            }
        }

        /// <summary>
        /// Lies Daten aus dem Benutzer.xml im basefolder aus.
        /// </summary>
        private static bool ReadUserData()
        {
            // Marked as loaded before any check, so a missing or invalid file is not retried on
            // later IsValid calls.
            m_IsLoaded = true;
            // A missing file returns false without creating one, and all fields keep their current
            // values.
            if (File.Exists(m_FilePath)) // nicht erzeugen, es können nicht alle Daten vorliegen
            {
                // Rejects the file before parsing when XmlChecksum reports a mismatch, which is
                // why SaveUserData must append the checksum before it rereads.
                if (!XmlChecksum.VerifyChecksum(m_FilePath)) return false;
                
                XmlReader reader = null;
                try
                {
                //Pfad zur xml-Datei
                reader = XmlReader.Create(m_FilePath);
                
                // Reader muß ganz durchgelesen werden, damit alle informationen erreichbar sind
                while (reader.Read())
                {
                    // Matches only direct children of the root. The inner loop then consumes this
                    // element's children and breaks on the first node back at depth 1, which is
                    // the end tag or whatever follows it.
                    if (reader.Depth == 1 && reader.NodeType == XmlNodeType.Element && reader.Name == "Benutzer")
                    {
                        // Unterelemente auslesen 
                        while (reader.Read())
                        {
                            if (reader.Depth < 2) break;
                            // ReadInnerXml returns raw markup, so an entity such as &amp; in the
                            // id or e-mail stays escaped, unlike the fields read with
                            // ReadElementContentAsString.
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "IDC")
                                CustomerId = reader.ReadInnerXml();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Email")
                                UserAddress.ExtraTwo = reader.ReadInnerXml();
                            // Each read moves the reader past the end tag, so the remaining ifs
                            // test the following node and Read then skips it. With the tab
                            // indentation that SaveUserData writes, that skipped node is
                            // whitespace, so no element is lost.
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Anrede")
                                UserAddress.Salutation = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Vorname") 
                                UserAddress.FirstName = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Nachname") 
                                UserAddress.LastName = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firma") 
                                UserAddress.Company = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Strasse") 
                                UserAddress.Street = reader.ReadElementContentAsString();                            
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Hausnummer") 
                                UserAddress.HouseNumber = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "PLZ")
                                UserAddress.PostalCode = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Ort") 
                                UserAddress.City = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Ansprechpartner")
                                UserAddress.ExtraThree = reader.ReadElementContentAsString();
                        }
                    }
                    // Daten für die Standardlieferung heraussuchen
                    if (reader.Depth == 1 && reader.NodeType == XmlNodeType.Element && reader.Name == "StdLieferung")
                    {
                        while (reader.Read())
                        {
                            if (reader.Depth < 2) break;
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Lieferbedingung")
                            {
                                // The test is case-sensitive. "Abholung" contains "hol" and maps
                                // to Abholung, while any other text, including an empty element,
                                // maps to Spedition.
                                if (reader.ReadElementContentAsString().Contains("hol"))
                                    DeliveryCondition = Lieferbedingung.Abholung;
                                else
                                    DeliveryCondition = Lieferbedingung.Spedition;
                            }
                            // Names such as Anrede repeat those of Benutzer but land in
                            // DeliveryAddress, because this loop runs only inside StdLieferung.
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Anrede")
                                DeliveryAddress.Salutation = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Titel")
                                DeliveryAddress.Title = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Vorname")
                                DeliveryAddress.FirstName = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Nachname") 
                                DeliveryAddress.LastName = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firma") 
                                DeliveryAddress.Company = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firmenzusatz")
                                DeliveryAddress.CompanySuffix = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Strasse") 
                                DeliveryAddress.Street = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Hausnummer") 
                                DeliveryAddress.HouseNumber = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "PLZ") 
                                DeliveryAddress.PostalCode = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Ort") 
                                DeliveryAddress.City = reader.ReadElementContentAsString();
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "TelAVIS")
                                DeliveryAddress.Phone = reader.ReadElementContentAsString();                        
                        }
                    }
                }
                }catch(Exception e){
                    // Shows the error, closes the reader and returns false. Fields assigned before
                    // the failure keep their new values, and m_HasAccess is left unchanged.
                    System.Windows.Forms.MessageBox.Show("Fehler beim einlesen der " + m_FilePath + "\n" + e.Message);
                    if (reader != null)
                        reader.Close();
                    return false;
                }
                // Caches the access result for the freshly read id and e-mail, so IsValid and the
                // static constructor see it.
                m_HasAccess = VerifyLicenseKey(CustomerId, UserAddress.ExtraTwo);
                reader.Close();
                return true;


            }
            return false;

        }




        /// <summary>
        /// schreibt die Benutzer-Daten in den Basisordner Benutzer.xml
        /// </summary>
        public static bool SaveUserData(string customerId, Address userAddress, string deliveryCondition, Address deliveryAddress)
        {
            // Refuses to write anything unless the given id matches the code derived from the
            // given e-mail and this machine's drive.
            if (!VerifyLicenseKey(customerId, userAddress.ExtraTwo)) return false;
            // Cleared so that, if writing throws after this point, the next IsValid call rereads
            // the file.
            m_IsLoaded = false;
            

            XmlWriter writer = null;

            try
            {
                System.Xml.XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = "\t";
                // Overwrites any existing Benutzer.xml. The tab indentation also produces the
                // whitespace nodes between elements that ReadUserData relies on.
                writer = System.Xml.XmlWriter.Create(m_FilePath, settings);
                writer.WriteStartDocument();
                writer.WriteStartElement("gekko3D");
                // Benutzer - Daten
                writer.WriteStartElement("Benutzer");
                // Only the id is trimmed. The e-mail is written unchanged because it must stay
                // identical to the text the key was checked against.
                writer.WriteElementString("IDC", customerId.Trim());
                writer.WriteElementString("Email", userAddress.ExtraTwo);
                writer.WriteElementString("Anrede", userAddress.Salutation);
                writer.WriteElementString("Vorname", userAddress.FirstName);
                writer.WriteElementString("Nachname", userAddress.LastName);
                writer.WriteElementString("Firma", userAddress.Company);
                writer.WriteElementString("Strasse", userAddress.Street);
                writer.WriteElementString("Hausnummer", userAddress.HouseNumber);
                writer.WriteElementString("PLZ", userAddress.PostalCode);
                writer.WriteElementString("Ort", userAddress.City);
                writer.WriteElementString("Ansprechpartner", userAddress.ExtraThree);
                writer.WriteEndElement();

                // Standardlieferung
                writer.WriteStartElement("StdLieferung");
                // The raw string is stored here, and on reading it is reduced to Abholung or
                // Spedition by the "hol" substring test.
                writer.WriteElementString("Lieferbedingung", deliveryCondition);
                writer.WriteElementString("Anrede", deliveryAddress.Salutation);
                writer.WriteElementString("Titel", deliveryAddress.Title);
                writer.WriteElementString("Vorname", deliveryAddress.FirstName);
                writer.WriteElementString("Nachname", deliveryAddress.LastName);
                writer.WriteElementString("Firma", deliveryAddress.Company);
                writer.WriteElementString("Firmenzusatz", deliveryAddress.CompanySuffix);
                writer.WriteElementString("Strasse", deliveryAddress.Street);
                writer.WriteElementString("Hausnummer", deliveryAddress.HouseNumber);
                writer.WriteElementString("PLZ", deliveryAddress.PostalCode);
                writer.WriteElementString("Ort", deliveryAddress.City);
                writer.WriteElementString("TelAVIS", deliveryAddress.Phone);
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.Flush();
                writer.Close();
            }
            catch (Exception e)
            {
                // On failure no checksum is appended and no reread happens, so m_IsLoaded stays
                // false.
                System.Windows.Forms.MessageBox.Show("Fehler beim schreiben der Benutzer-Daten\n" + e.Message);
                return false;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }

            // Runs after the writer has released the file and before ReadUserData, whose
            // VerifyChecksum test would otherwise reject the new file.
            XmlChecksum.AppendChecksum(m_FilePath);
            // Refreshes the static fields and m_HasAccess from the file just written. Its return
            // value is not checked.
            ReadUserData();
            
            return true;
        }



        /// <summary>
        /// Entschlüsselt den übergebenen Freigabe-schlüssel mit der Laufwerksnummer
        /// und prüft ob der Schlüssel richtig ist
        /// </summary>
        public static bool VerifyLicenseKey(string key, string data)
        {
            try
            {
                string Schluessel = key;
                // When both letters occur, the part after the first Y is cut at the next Y or Z;
                // for example, "abcY123Zxy" gives "123". Keys without both letters are compared
                // whole.
                if (Schluessel.Contains("Y") && Schluessel.Contains("Z"))
                {
                    Schluessel = Schluessel.Split('Y')[1];
                    Schluessel = Schluessel.Split('Z')[0];
                }
                
                // Code consists only of decimal digits here, because EncodeWithMachineId emits
                // character codes.
                string Code = EncodeWithMachineId(data);

                // The first pass turns every digit into a two-letter pair. Its outputs are
                // letters, so later replacements in this pass never touch earlier results; for
                // example, "00" becomes "JKJK".
                Code = Code.Replace("0", "JK");
                Code = Code.Replace("1", "IL");
                Code = Code.Replace("2", "HM");
                Code = Code.Replace("3", "GN");
                Code = Code.Replace("4", "FX");
                Code = Code.Replace("5", "EP");
                Code = Code.Replace("6", "DQ");
                Code = Code.Replace("7", "CR");
                Code = Code.Replace("8", "BS");
                Code = Code.Replace("9", "AX");

                // No forward pair equals a reversed one, so these reversed pairs can occur only
                // across pair boundaries, where each becomes a digit. For example, "JKJK" contains
                // "KJ" and becomes "J9K".
                Code = Code.Replace("KJ", "9");
                Code = Code.Replace("LI", "8");
                Code = Code.Replace("MH", "7");
                Code = Code.Replace("NG", "6");
                Code = Code.Replace("XF", "5");
                Code = Code.Replace("PE", "4");
                Code = Code.Replace("QD", "3");
                Code = Code.Replace("RC", "2");
                Code = Code.Replace("SB", "1");
                Code = Code.Replace("XA", "0");
                

                // Exact, case-sensitive comparison with the extracted key part.
                if (Code == Schluessel) 
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                // Any exception ends in this message and a false result; for example, a null key
                // throws on Contains.
                System.Windows.Forms.MessageBox.Show("Fehler beim überprüfen des Freigabeschlüssels");
            }

            return false;

        }

        /// <summary>
        /// Erzeugt einen Verschlüsselungscode (ID) aus dem Data-String und der Laufwerksnummer
        /// </summary>
        public static string EncodeWithMachineId(string data)
        {
            // The volume serial in hex is prefixed, so the same data yields a different code on
            // another drive.
            string msg = GetDriveSerialHex() + data;
            char[] array = msg.ToCharArray();
            string testword = "";
            // Each character's UTF-16 code is written in decimal and prepended, so characters
            // appear in reverse order while each number keeps its digit order. For example, "AB"
            // gives "66" + "65" = "6665". Null data adds nothing, because concatenation treats
            // null as empty.
            foreach (char c in array)
            {
                long i = (long)c;
                testword = i.ToString() + testword;
            }
            return testword;
        }

        /// <summary>
        /// Liefert die eindeutige laufwerksnummer.
        /// </summary>
        /// <returns>Laufwerksnummer</returns>
        public static string GetDriveSerialHex()
        {
            try
            {

                uint serialNumber = 0;
                uint maxComponentLength = 0;
                System.Text.StringBuilder volumeName = new StringBuilder(256);
                uint fileSystemFlags = 0;
                System.Text.StringBuilder fileSystemName = new StringBuilder(256);
                // The first three characters of the startup path, such as "C:\" for a path on
                // drive C, name the volume root that GetVolumeInformation expects.
                string LW = System.Windows.Forms.Application.StartupPath.Substring(0, 3);

                // Only the serial number is used; the name buffers are required by the call and
                // are sized by their capacity. The call's return value is not checked.
                GetVolumeInformation(LW, volumeName, (uint)volumeName.Capacity, ref serialNumber, ref maxComponentLength, ref fileSystemFlags, fileSystemName, (uint)fileSystemName.Capacity);
                // Formatted as uppercase hex without leading zeros; for example, 0x00AB12CD gives
                // "AB12CD".
                return Convert.ToString(serialNumber, 16).ToUpper();

            }
            catch (Exception)
            {
                // A fixed fallback returned when the path is shorter than three characters or the
                // native call throws, so the code still gets a serial prefix.
                return "F57E34D";
            }
        }



        /// <summary>
        /// P/Invoke into the Win32 volume query, which returns the serial through the ref
        /// parameter.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
        private static extern long GetVolumeInformation(
        string rootPathName,
        StringBuilder volumeNameBuffer, uint volumeNameSize,
        ref uint volumeSerialNumber, ref uint maximumComponentLength,
        ref uint fileSystemFlags,
        StringBuilder fileSystemNameBuffer, uint fileSystemNameSize);
    }
}
