/*
 * Links a controlling pulldown to a controlled one, using the key KeyDerAktItemListe.
 * PulldownUmbauen acts on the pair.
 */
namespace Core
{
	public interface IPulldownSteuerung
	{
		PulldownControl SteuerPulldown { get; set; }
		PulldownControl GesteuertesPulldown { get; set; }
		string KeyDerAktItemListe { get; set; }
		void PulldownUmbauen();
	}
}
