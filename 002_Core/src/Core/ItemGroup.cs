/*
 * Collects IDoorSize items for a Panel3, and the constructor registers each new group in that
 * panel's Fittings list.
 */
using System.Collections.Generic;
namespace Core
{
	public class ItemGroup
	{
		private List<IDoorSize> items;
		private Panel3 document;
		
		public List<IDoorSize> Items {
			get { return items; }
			set { items = value; }
		}
		
		public Panel3 Document {
			get { return document; }
			set { document = value; }
		}
		
		public ItemGroup(Panel3 panel)
		{
			Document = panel;
			panel.Fittings.Add(this);
			Items = new List<IDoorSize>();
		}
	}
}
