/*
 * Has four surface values with many aliases. Most names map to Surface1, so None, Solid, Hidden
 * and Highlight all compare equal. Aluminium and Inserted share Surface2, and only HolePattern
 * maps to Surface3.
 */
namespace Core
{
	public enum SurfaceKind
	{
		Surface0,
		Surface1,
		Surface2,
		Surface3,
		Standard = Surface0, Sichtbar_OhneBohrung = Surface0, Top = Surface0, Outside = Surface0, DiTra50 = Surface0,
		Virtual = Surface1, None = Surface1, Solid = Surface1, Invisible = Surface1, GRUP_SOLL = Surface1, Highlight = Surface1, Hidden = Surface1, dtOberBoden = Surface1,
		FrontFace = Surface1, Drilling = Surface1, Sichtbar_MitBohrung = Surface1, Both = Surface1, Inverted = Surface1, DiTra75 = Surface1, Mirrored = Surface1,
		Aluminium = Surface2, Inserted = Surface2,
		HolePattern = Surface3
	}
}
