/*
 * Interface for an item placed in a slot. It carries identity fields, string attributes, material,
 * size, offsets, gap limits and feature flags. It also holds lists of boards, fittings, values,
 * template values, segments, collision spaces and validators. Initialize and Finish are its only
 * methods, and the interface does not fix when each is called.
 */
using System.Collections.Generic;
using graficInterface;

namespace Core
{
	public interface IPlacementItem
	{
		int Index { get; set; }
		int Slot { get; set; }
		string Code { get; set; }
		string Label { get; set; }
		int Level { get; set; }
		string Description { get; set; }
		/// <summary>
		/// DisplayName has only a getter, unlike Label and Description.
		/// </summary>
		string DisplayName { get; }
		Dictionary<string, string> Attributes { get; set; }
		string Material { get; set; }
		float Height { get; set; }
		float Width { get; set; }
		float Depth { get; set; }
		float OffsetX { get; set; }
		float OffsetY { get; set; }
		float OffsetZ { get; set; }
		/// <summary>
		/// MinGap and MaxGap are independent floats, and nothing here requires MinGap to stay below
		/// MaxGap.
		/// </summary>
		float MinGap { get; set; }
		float MaxGap { get; set; }
		float Spacing { get; set; }
		bool IsActive { get; set; }
		List<Panel3> Boards { get; set; }
		List<Piece> Fittings { get; set; }
		List<IValueEntry> Values { get; set; }
		List<IValueEntry> TemplateValues { get; set; }
		List<PartInfo> Segments { get; set; }
		List<CollisionChecker.KollisionsRaum> CollisionSpaces { get; set; }
		List<IValidatable> Validators { get; set; }
		bool HasHandle { get; set; }
		bool HasLight { get; set; }
		bool HasDrawer { get; set; }
		void Initialize();
		void Finish();
	}
}
