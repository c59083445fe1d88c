/*
 * Runs PartRuleChecker.ValidateWorkpiece on one board of a given size. It then checks whether the
 * checker reports an Error-priority binding and which length limit that binding names.
 */
using System.Collections.Generic;
using System.Linq;
using Core;
using graficInterface;
using Xunit;

namespace Tests
{
    public class PartRuleTests
    {
        // Besäumschnitt: ein Bauteil muss mit 30 mm Rand auf das Plattenformat (KS-WEISS-MP 2800 x 2070) passen
        [Theory]
        [InlineData(2000f, 600f, false)]
        [InlineData(2900f, 600f, true)]
        public void Plattenformat_MitBesaeumschnitt(float breite, float hoehe, bool fehler)
        {
            IPlacementItem schrank = CabinetFactory.CreateCabinet("KBW");
            ItemStyle keine = new ItemStyle(0, 0, "keine", "keine", true);
            // With the 30 mm margin the usable length is 2800 - 30 = 2770. So 2000 passes and 2900
            // is rejected, and the width 600 stays within range in both rows. All four edges use
            // the same "keine" style.
            Panel3 platte = new Panel3(schrank, "Boden", "BO", breite, hoehe, BoardCatalog.GetBoard("KS-WEISS-MP").Sidebar, false, keine, keine, keine, keine, new Vector3(), Panel3.ZeroOrientation);
            List<ElementBinding> ergebnis = new List<ElementBinding>();
            PartRuleChecker.ValidateWorkpiece(platte, ergebnis);
            // Only the first Error entry is examined; entries of other priorities are ignored.
            ElementBinding format = ergebnis.FirstOrDefault(e => e.Priority == ErrorSeverity.Error);
            Assert.Equal(fehler, format != null);
            if (fehler)
            {
                Assert.Contains("Zuschnittlänge max: 2770", format.Label);
            }
        }
    }
}
