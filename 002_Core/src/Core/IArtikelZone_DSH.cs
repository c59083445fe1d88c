/*
 * Zone interface with split dimensions: front and back heights, and top and bottom depths, with no
 * ZoneKind property. KonstruktionBerechnen takes two single top panels, BtObenGrade and
 * BtObenSchräg, instead of an array.
 */
using System.Collections.Generic;
using graficInterface;

namespace Core
{
	internal interface IArtikelZone_DSH
	{
		string Name { get; set; }
		float FachHöheVorne { get; set; }
		float FachHöheHinten { get; set; }
		float FachBreite { get; set; }
		float FachTiefeOben { get; set; }
		float FachTiefeUnten { get; set; }
		float yFachStart { get; set; }
		List<IValueEntry> WerteListe { get; set; }
		List<IValueEntry> VorlageWerteListe { get; set; }
		/// <summary>
		/// The five parameters match the five Fach properties above, in the same order.
		/// </summary>
		void ArtikelWerteBerechnen(float FachHöheVorne, float FachHöheHinten, float FachBreite, float FachTiefeOben, float FachTiefeUnten);
		void KonstruktionBerechnen(Panel3 BtLinks, Panel3 BtRechts, Panel3 BtObenGrade, Panel3 BtObenSchräg, Panel3 BtUnten, Panel3 BtVorne, Panel3 BtHinten);
	}
}
