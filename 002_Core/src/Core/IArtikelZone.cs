/*
 * Internal zone interface holding a ZoneKind, a name, three dimensions, a yFachStart offset and
 * two value lists. ArtikelWerteBerechnen takes three Fach dimensions. KonstruktionBerechnen takes
 * six neighbouring panels, with BtOben as an array.
 */
using System.Collections.Generic;
using graficInterface;

namespace Core
{
	internal interface IArtikelZone
	{
		ZoneKind ZonenTyp { get; set; }
		string Name { get; set; }
		float Höhe { get; set; }
		float Breite { get; set; }
		float Tiefe { get; set; }
		float yFachStart { get; set; }
		List<IValueEntry> WerteListe { get; set; }
		List<IValueEntry> VorlageWerteListe { get; set; }
		void ArtikelWerteBerechnen(float FachHöhe, float FachBreite, float FachTiefe);
		void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3[] BtOben, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten);
	}
}
