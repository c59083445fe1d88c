/*
 * Holds a project's order data, its article and excluded-article lists, two addresses and the
 * delivery terms as public fields whose defaults are set when an instance is created. Alias
 * properties expose the same fields under further names.
 */
using System;
using System.Collections.Generic;

namespace Core
{
	[Serializable()]
	public class ProjectSettings
	{
		#region Bestellabwicklung
		public string Title = "";
		public string Subtitle = "";
		public string Comment;
		public int Rows;
		public int Columns;		
		public PanelType PanelType = PanelType.Standard;
		#endregion
		/// <summary>
		/// Both addresses start as copies made by Kopie from the user profile at construction time,
		/// while the delivery terms are taken over directly.
		/// </summary>
		public Address PrimaryPriceGroup = Kopie(UserProfile.UserAddress);
		public Address SecondaryPriceGroup = Kopie(UserProfile.DeliveryAddress);
		public bool IsLocked = false;
		public Lieferbedingung DeliveryTerms=UserProfile.DeliveryCondition;
		public List<IPlacementItem> Articles = new List<IPlacementItem>();
		public List<IPlacementItem> ExcludedArticles = new List<IPlacementItem>();
		// weitere Namen: die Artikel und die Vorlagen (ausgeschlossene Artikel), Kommission, Lieferadresse und Lieferbedingung
		public List<IPlacementItem> Artikel { get { return Articles; } }
		public List<IPlacementItem> Parts { get { return Articles; } }
		public List<IPlacementItem> Items { get { return Articles; } }
		/// <summary>
		/// Only this alias and vorlagen have setters; assigning through them replaces the backing
		/// list, which every other alias then returns.
		/// </summary>
		public List<IPlacementItem> artAnzeigeElemente { get { return Articles; } set { Articles = value; } }
		public List<IPlacementItem> Templates { get { return ExcludedArticles; } }
		public List<IPlacementItem> Vorlagen { get { return ExcludedArticles; } }
		public List<IPlacementItem> vorlagen { get { return ExcludedArticles; } set { ExcludedArticles = value; } }
		/// <summary>
		/// Writes through Commission or DeliveryAddress change Subtitle or SecondaryPriceGroup,
		/// since both names share one field.
		/// </summary>
		public string Commission { get { return Subtitle; } set { Subtitle = value; } }
		public Address DeliveryAddress { get { return SecondaryPriceGroup; } set { SecondaryPriceGroup = value; } }
		public Lieferbedingung DeliveryTerm { get { return DeliveryTerms; } set { DeliveryTerms = value; } }
		public ProjectSettings()
		{
		}
		// das Projekt bekommt eine Kopie der Benutzer- und Standardlieferadresse, damit Projektdaten und geladene Projekte diese nicht überschreiben
		private static Address Kopie(Address a)
		{
			// Passes thirteen values to the constructor, then sets ExtraThree and ExtraFour
			// separately so the copy carries them too.
			Address kopie = new Address(a.Salutation, a.Title, a.FirstName, a.LastName, a.Company, a.CompanySuffix, a.Street, a.HouseNumber, a.PostalCode, a.City, a.Phone, a.ExtraOne, a.ExtraTwo);
			kopie.ExtraThree = a.ExtraThree;
			kopie.ExtraFour = a.ExtraFour;
			return kopie;
		}
	}
}
