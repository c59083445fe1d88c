/*
 * Keeps application-wide settings in static members and persists them to gekko.xml in the
 * application's startup folder. The static constructor runs Load, so the file's values replace the
 * defaults before any member is first used. Load reads with a forward-only XmlReader: elements at
 * depth 1 select a section, and an inner loop reads that section's depth-2 children until the
 * depth drops again. Save writes the same element names in the same order, so a saved file loads
 * back into the same values. AddRecentProject keeps the recent-project list ordered newest first,
 * free of duplicates and capped in length, and saves after every change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
namespace Core
{
	public static class AppSettings
	{
		/// <summary>
		/// ShowWelcome is set before Load so that a file without the Anzeigen element leaves the
		/// welcome window enabled.
		/// </summary>
		static AppSettings() {
			ShowWelcome = true;
			Load();
			RecentIndex = 0;
			// If gekko.xml cannot be opened, Load fails before it creates the list, so this
			// fallback keeps recentProjects non-null for AddRecentProject and Save.
			if (recentProjects == null) {
				recentProjects = new List<string>();
			}
		}

		public static bool Load()
		{
			XmlReader aXmlTextReader = null;
			try {
				aXmlTextReader = XmlReader.Create(Application.StartupPath + "\\gekko.xml");
				// Clearing an existing list lets Load run again without appending the same entries
				// twice.
				if (recentProjects == null)
					recentProjects = new List<string>();
				else
					recentProjects.Clear();
				while (aXmlTextReader.Read())
				{
					if (aXmlTextReader.Depth == 1 && aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "WillkommenFenster")
					{
						while (aXmlTextReader.Read())
						{
							// A depth below 2 means the reader has left the section, normally at
							// the section's end tag, so the outer loop resumes from there.
							if (aXmlTextReader.Depth < 2) break;
							if (aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "Anzeigen")
								ShowWelcome = aXmlTextReader.ReadInnerXml() == "True" ? true : false;
						}
					}
					if (aXmlTextReader.Depth == 1 && aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "ExportEinstellungen")
					{
						while (aXmlTextReader.Read())
						{
							if (aXmlTextReader.Depth < 2) break;
							if (aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "DateiFormat")
								ExportFormat = aXmlTextReader.ReadInnerXml();
							if (aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "SpeicherOrt")
								StorageLocation = aXmlTextReader.ReadInnerXml();
							if (aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "DateienÜberschreiben")
								OverwriteFiles = Convert.ToBoolean(aXmlTextReader.ReadInnerXml());
						}
					}
					if (aXmlTextReader.Depth == 1 && aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "LizenzServer")
						LicenseServer = aXmlTextReader.ReadInnerXml();
					if (aXmlTextReader.Depth == 1 && aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "ProjektListe")
					{
						while (aXmlTextReader.Read())
						{
							if (aXmlTextReader.Depth < 2) break;
							if (aXmlTextReader.NodeType == XmlNodeType.Element && aXmlTextReader.Name == "Datei")
								recentProjects.Add(aXmlTextReader.ReadInnerXml());
						}
					}				
				}
			} catch (Exception ex) {
				// Settings read before the failure keep their new values, and later ones keep
				// their defaults.
				MessageBox.Show("Fehler beim einlesen der gekko.xml\n" + ex.Message + "\n" + ex.TargetSite + "\n" + ex.StackTrace);
				if (aXmlTextReader != null)
					aXmlTextReader.Close();
				return false;
			}
			aXmlTextReader.Close();
			return true;
		}
		
		public static bool Save()
		{
			XmlWriter aXmlWriter = null;
			try
			{
				XmlWriterSettings settings;
				settings = new XmlWriterSettings();
				settings.Indent = true;
				settings.IndentChars = "\t";
				// The file is rewritten in full on every call, so every setting is written each
				// time, not only changed ones.
				aXmlWriter = XmlWriter.Create(Application.StartupPath + "\\gekko.xml", settings);
				aXmlWriter.WriteStartDocument();
				aXmlWriter.WriteStartElement("gekko3D");
				aXmlWriter.WriteStartElement("WillkommenFenster");
				aXmlWriter.WriteElementString("Anzeigen", ShowWelcome.ToString());
				aXmlWriter.WriteEndElement();
				aXmlWriter.WriteStartElement("ExportEinstellungen");
				aXmlWriter.WriteElementString("DateiFormat", ExportFormat);
				aXmlWriter.WriteElementString("SpeicherOrt", StorageLocation);
				aXmlWriter.WriteElementString("DateienÜberschreiben", OverwriteFiles.ToString());
				aXmlWriter.WriteEndElement();
				aXmlWriter.WriteElementString("LizenzServer", LicenseServer);
				aXmlWriter.WriteStartElement("ProjektListe");
				foreach (string d in recentProjects)
				{
					aXmlWriter.WriteElementString("Datei", d);
				}
				aXmlWriter.WriteEndElement();
				aXmlWriter.WriteEndElement();
				aXmlWriter.Flush();
				aXmlWriter.Close();
			}
			catch (Exception e)
			{
				MessageBox.Show("Fehler beim schreiben der Datei gekko.xml" + "\n" + e.Message);
				return false;
			}
			finally
			{
				if (aXmlWriter != null)
					aXmlWriter.Close();
			}
			return true;
		}
		
		/// <summary>
		/// Puts path first and then appends the older entries in order, skipping path if it was
		/// already there. For example, [A, B, C] with B added becomes [B, A, C]. The loop stops
		/// once the new list reaches 20 entries, so at most 20 are kept.
		/// </summary>
		public static void AddRecentProject(string path)
		{
			List<string> d = new List<string>();
			d.Add(path);
			if (recentProjects.Contains(path)) {
				recentProjects.Remove(path);
			}
			foreach (string e in recentProjects)
			{
				d.Add(e);
				if (d.Count > 19)
					break;
			}
			// A new list object replaces the old one, so a list obtained earlier from
			// GetProjectList does not show this change.
			recentProjects = d;
			Save();
		}
		
		public static List<string> GetProjectList()
		{
			// Returns the live list, not a copy, so a caller's changes end up in the next Save.
			return recentProjects;
		}
		
		public static bool ShowWelcome;
		
		private static List<string> recentProjects;
		
		private static string exportFormat;
		private static string storageLocation;
		
		private static bool overwriteFiles;
		
		public static string ExportFormat {
			get {
				return exportFormat;
			}
			set
			{
				exportFormat = value;
			}
		}
		
		public static string StorageLocation {
			get {
				return storageLocation;
			}
			set
			{
				storageLocation = value;
			}
		}
		
		public static bool OverwriteFiles {
			get {
				return overwriteFiles;
			}
			set
			{
				overwriteFiles = value;
			}
		}
		
		/// <summary> Adresse des Servers für Freischaltung und Preisanfrage </summary>
		public static string LicenseServer = "http://service.example";

		private static int recentIndex;
		
		public static int RecentIndex {
			get {
				return recentIndex;
			}
			set
			{
				recentIndex = value;
			}
		}
	}
}
