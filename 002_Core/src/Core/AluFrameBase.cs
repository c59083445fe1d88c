/*
 * Interface for an aluminium frame around a Panel3, with settable profile, size, outline, colour,
 * filling, handle info and position and origin vectors.
 */
using graficInterface;

namespace Core
{
	public interface AluFrameBase
	{
		Panel3 Panel { get; set; }
		AluProfile Mode { get; set; }
		float FrameWidth { get; set; }
		float FrameHeight { get; set; }
		Vector2[] Outline { get; set; }
		AluColor Hardware { get; set; }
		FüllungAluFront AluFilling { get; set; }
		/// <summary>
		/// PanelWidth and PanelHeight have only getters, so callers cannot set them through this
		/// interface.
		/// </summary>
		float PanelWidth { get; }
		float PanelHeight { get; }
		Vector3 Position { get; set; }
		Vector3 Origin { get; set; }
		HandleCatalog.GriffInfo HandleInfo { get; set; }
	}
}
