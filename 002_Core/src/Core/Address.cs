/*
 * Keeps an address book as one shared static list of Address records, stored in Adressbuch.xml in
 * the executable's folder. The static constructor sets the file path, creates the list and calls
 * Load, so the first use of the type fills the list from disk. Callers change Addresses directly
 * and then call Save. Save first drops every entry that IsDuplicate finds equal to an earlier one,
 * then rewrites the whole file. Load and Save report failure with a message box and a false return
 * instead of throwing.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;



namespace Core
{
    [Serializable()]
    public class Address
    {
        /// <summary>
        /// Shared by all callers. After Load it holds the records in file order, and Save removes
        /// duplicates from it in place.
        /// </summary>
        public static List<Address> Addresses;

        /// <summary>
        /// Full path of the XML file, set once in the static constructor from the executable's
        /// folder.
        /// </summary>
        static string xmldatei;
        
        string anrede;
        string titel;
        string vorname;
        string nachname;
        string firma;
        string firmenzusatz;
        string strasse;
        string hausnummer;
        string plz;
        string ort;
        string telefon;
        /// <summary>
        /// The four extra fields are neither written by Save nor read by Load, so after a save and
        /// reload they come back as empty strings from the parameterless constructor.
        /// </summary>
        string extraOne;
        string extraTwo;
        string extraThree;
        string extraFour;

        public string Salutation
        {
            get
            {
                return anrede;
            }
            set
            {
                anrede = value;
            }
        }

        public string Title
        {
            get
            {
                return titel;
            }
            set
            {
                titel = value;
            }
        }

        public string FirstName
        {
            get
            {
                return vorname;
            }
            set
            {
                vorname = value;
            }
        }

        public string LastName
        {
            get
            {
                return nachname;
            }
            set
            {
                nachname = value;
            }
        }

        public string Company
        {
            get
            {
                return firma;
            }
            set
            {
                firma = value;
            }
        }

        public string CompanySuffix
        {
            get
            {
                return firmenzusatz;
            }
            set
            {
                firmenzusatz = value;
            }
        }

        public string Street
        {
            get
            {
                return strasse;
            }
            set
            {
                strasse = value;
            }
        }

        public string HouseNumber
        {
            get
            {
                return hausnummer;
            }
            set
            {
                hausnummer = value;
            }
        }

        public string PostalCode
        {
            get
            {
                return plz;
            }
            set
            {
                plz = value;
            }
        }

        public string City
        {
            get
            {
                return ort;
            }
            set
            {
                ort = value;
            }
        }

        public string Phone
        {
            get
            {
                return telefon;
            }
            set
            {
                telefon = value;
            }
        }

        public string ExtraOne
        {
            get
            {
                return extraOne;
            }
            set
            {
                extraOne = value;
            }
        }

        public string ExtraTwo
        {
            get
            {
                return extraTwo;
            }
            set
            {
                extraTwo = value;
            }
        }

        public string ExtraThree
        {
            get
            {
                return extraThree;
            }
            set
            {
                extraThree = value;
            }
        }

        public string ExtraFour
        {
            get
            {
                return extraFour;
            }
            set
            {
                extraFour = value;
            }
        }


        /// <summary>
        /// Starts every field as an empty string, so records created here or by Load never hold
        /// null and Save writes empty elements for fields that were never set.
        /// </summary>
        public Address()
        {
            Salutation = "";
            Title = "";
            FirstName = "";
            LastName = "";
            Company = "";
            CompanySuffix = "";
            Street = "";
            HouseNumber = "";
            PostalCode = "";
            City = "";
            Phone = "";            
            ExtraOne = "";
            ExtraTwo = "";
            ExtraThree = "";
            ExtraFour = "";
        }

        /// <summary>
        /// The list must exist before Load runs, because Load checks Addresses.Count first.
        /// </summary>
        static Address()
        {
            xmldatei = Application.StartupPath + "\\Adressbuch.xml";
            Addresses = new List<Address>();

            Load();
        }



        /// <summary>
        /// Reads the file with a forward-only XmlReader and appends one record per Adresse element.
        /// It returns true on success and false when nothing was read or an error occurred.
        /// </summary>
        public static bool Load()
        {
            // Refuses to read into a list that already has entries, so calling Load again after
            // the static constructor does not append copies. To reload, clear Addresses first.
            if (Addresses.Count != 0) return false;
            if (!File.Exists(xmldatei)) return false;

            XmlReader reader = null;
            
            try
            {
                reader = XmlReader.Create(xmldatei);

                while (reader.Read())
                {
                    // Each Adresse element directly under the root starts a new record. The record
                    // is added to the list before its fields are filled.
                    if (reader.Depth == 1 && reader.NodeType == XmlNodeType.Element && reader.Name == "Adresse")
                    {
                        Address adresse = new Address();
                        Addresses.Add(adresse);

                        while (reader.Read())
                        {
                            // A depth below 2 means the reader has left the record's child
                            // elements, for example by reaching the Adresse end tag at depth 1, so
                            // this record is finished.
                            if (reader.Depth < 2) break;

                            // ReadElementContentAsString moves the reader past the element's end
                            // tag, so a later check in this same pass sees the following node. The
                            // checks follow the order in which Save writes the fields, so a file
                            // written by Save is consumed field after field.
                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Anrede")
                                adresse.Salutation = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Titel")
                                adresse.Title = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Vorname") 
                                 adresse.FirstName = reader.ReadElementContentAsString();


                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Nachname")
                                adresse.LastName = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firma")
                                adresse.Company = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Firmenzusatz")
                                adresse.CompanySuffix = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Straße")
                                adresse.Street = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Hausnummer")
                                adresse.HouseNumber = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "PLZ")
                                adresse.PostalCode = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Ort")
                                adresse.City = reader.ReadElementContentAsString();

                            if (reader.NodeType == XmlNodeType.Element && reader.Name == "Telefon")
                                adresse.Phone = reader.ReadElementContentAsString();
                        }
                    }
                }                
            }
            catch (Exception ue)
            {
                // Records read before the error, including a partly filled one, stay in Addresses.
                MessageBox.Show("Fehler beim einlesen der Adressbuch.xml\n" + ue.Message, "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (reader != null)
                    reader.Close();
                return false;
            }

            if (reader != null)
                reader.Close();

            return true;
        }



        /// <summary>
        /// Removes duplicates from Addresses, then overwrites the XML file with every remaining
        /// record. It returns false, after showing a message, if writing fails.
        /// </summary>
        public static bool Save()
        {
            // Zuerst Doppelte aus der Liste entfernen
            List<Address> doppelte = new List<Address>();

            foreach (Address a1 in Addresses)
            {
                foreach (Address a2 in Addresses)
                {
                    // The first record of each equal group marks all its later copies. Example:
                    // with A, B and C all equal, a1 = A adds B and C. B and C are then skipped as
                    // a1 because they are already marked, so only A is kept.
                    if (a1 != a2 && !doppelte.Contains(a1))
                    {
                        if (IsDuplicate(a1, a2))
                        {
                            doppelte.Add(a2);
                        }
                    }
                }
            }

            // Remove matches by reference, because Address does not override Equals here, so only
            // the marked copies are removed. The list is changed even if writing the file then
            // fails.
            for (int i = 0; i < doppelte.Count; i++)
            {
                if (Addresses.Contains(doppelte[i]))
                {
                    Addresses.Remove(doppelte[i]);
                }
            }


            // XML-Datei schreiben
            XmlWriter writer = null;
            
            try
            {
                System.Xml.XmlWriterSettings writerSettings = new System.Xml.XmlWriterSettings();
                writerSettings.Indent = true;
                writerSettings.IndentChars = "\t";

                // Create replaces the existing file, and the full list is written each time.
                writer = System.Xml.XmlWriter.Create(xmldatei, writerSettings);
                writer.WriteStartDocument();
                writer.WriteStartElement("Adressbuch");

                foreach (Address adresse in Addresses)
                {
                    writer.WriteStartElement("Adresse");
                    writer.WriteElementString("Anrede", adresse.Salutation);
                    writer.WriteElementString("Titel", adresse.Title);
                    writer.WriteElementString("Vorname", adresse.FirstName);
                    writer.WriteElementString("Nachname", adresse.LastName);
                    writer.WriteElementString("Firma", adresse.Company);
                    writer.WriteElementString("Firmenzusatz", adresse.CompanySuffix);
                    writer.WriteElementString("Straße", adresse.Street);
                    writer.WriteElementString("Hausnummer", adresse.HouseNumber);
                    writer.WriteElementString("PLZ", adresse.PostalCode);
                    writer.WriteElementString("Ort", adresse.City);
                    writer.WriteElementString("Telefon", adresse.Phone);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                writer.Flush();
                // Closing here and again in finally has no further effect. The finally block also
                // closes the writer when an exception is thrown before this point.
                writer.Close();
            }
            catch (Exception ue)
            {
                MessageBox.Show("Fehler beim schreiben der Datei Adressbuch.xml\n" + ue.Message);
                return false;
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }

            return true;
        }


        /// <summary>
        /// ExtraThree and ExtraFour are not set here and stay null, unlike the empty strings the
        /// parameterless constructor assigns.
        /// </summary>
        public Address(string salutation, string title, string firstName, string lastName, string company, string companySuffix, string street, string houseNumber, string postalCode, string city, string phone, string extraOne, string extraTwo )
        {
            Salutation = salutation;
            Title = title;
            FirstName = firstName;
            LastName = lastName;
            Company = company;
            CompanySuffix = companySuffix;
            Street = street;
            HouseNumber = houseNumber;
            PostalCode = postalCode;
            City = city;
            Phone = phone;
            ExtraOne = extraOne;
            ExtraTwo = extraTwo;
        }

        /// <summary>
        /// Compares thirteen fields with string ==, which compares values ordinally, so case
        /// differences count as different. ExtraThree and ExtraFour are not compared, and a null
        /// field does not equal an empty one.
        /// </summary>
        public static bool IsDuplicate(Address eins, Address zwei)
        {
            if (eins.Salutation == zwei.Salutation && eins.Title == zwei.Title && eins.FirstName == zwei.FirstName && eins.LastName == zwei.LastName && eins.Company == zwei.Company && eins.CompanySuffix == zwei.CompanySuffix && eins.Street == zwei.Street && eins.HouseNumber == zwei.HouseNumber && eins.PostalCode == zwei.PostalCode && eins.City == zwei.City && eins.Phone == zwei.Phone && eins.ExtraOne == zwei.ExtraOne && eins.ExtraTwo == zwei.ExtraTwo)
            {
                return true;
            }
            return false;
        }

    }
}
