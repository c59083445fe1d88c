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
		public Address PrimaryPriceGroup = UserProfile.UserAddress;
		public Address SecondaryPriceGroup = UserProfile.DeliveryAddress;
		public bool IsLocked = false;
		public Lieferbedingung DeliveryTerms=UserProfile.DeliveryCondition;
		public List<IPlacementItem> Articles = new List<IPlacementItem>();
		public List<IPlacementItem> ExcludedArticles = new List<IPlacementItem>();
		public ProjectSettings()
		{
		}
	}
}
