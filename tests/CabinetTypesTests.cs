/*
 * xUnit tests that build cabinets by code through CabinetFactory, change configuration values the
 * way the configurator does, and check the resulting boards by name, size, position and drillings.
 * The helper Set rebuilds the item after every change, so each assertion sees the cabinet as it
 * stands after the preceding Set call.
 */
using System.Linq;
using Core;
using Xunit;

namespace Tests
{
    public class CabinetTypesTests
    {
        // wie der ArticleConfigurator: Wert eintragen, prüfen, Artikel neu aufbauen
        static void Set(IPlacementItem item, string name, string value)
        {
            // First throws when no value has that Text, failing the test. Any entry that is not a
            // NumericInput is cast to PulldownControl, which throws for other entry types.
            IValueEntry entry = item.Values.First(v => v.Text == name);
            if (entry is NumericInput number) number.valueTextBox.Text = value;
            else ((PulldownControl)entry).ValueBox.Text = value;
            // Validate runs before Initialize and Finish so that the rebuild uses the checked
            // value.
            entry.Validate();
            item.Initialize();
            item.Finish();
        }

        static Panel3 Board(IPlacementItem item, string name)
        {
            // Single also fails when two boards share the name, so every lookup doubles as a
            // uniqueness check.
            return item.Boards.Single(b => b.Name == name);
        }

        [Fact]
        public void Eckschrank_TiefeUndFormBestimmenDieBoeden()
        {
            IPlacementItem item = CabinetFactory.CreateCabinet("ECKSCHRANK");
            item.Finish();
            Assert.Equal("ECKSCHRANK", item.Code);
            float t = Board(item, "SL").Thickness;
            Assert.Equal(550f, Board(item, "SL").Height);
            // The square bottom UB measures 1000 minus one side thickness in both directions.
            Assert.Equal(new[] { 1000f - t, 1000f - t }, new[] { Board(item, "UB").Width, Board(item, "UB").Height });
            Assert.Single(Board(item, "UB").Drillings.OfType<CabinetPart>());

            Set(item, "KorpusTiefeLinks", "400");
            Assert.Equal(400f, Board(item, "SL").Height);

            Set(item, "EckschrankForm", "L-Form");
            Assert.DoesNotContain(item.Boards, b => b.Name == "UB");
            // In L-Form the left bottom takes the left depth of 400 as its width and, as its
            // height, what remains of 1000 − t after the right side's depth of 550. Raising the
            // right depth to 600 shortens it by 50.
            Assert.Equal(new[] { 400f, 1000f - t - 550f }, new[] { Board(item, "UBLi").Width, Board(item, "UBLi").Height });
            Set(item, "KorpusTiefeRechts", "600");
            Assert.Equal(new[] { 1000f - t, 600f }, new[] { Board(item, "UBRe").Width, Board(item, "UBRe").Height });
            Assert.Equal(1000f - t - 600f, Board(item, "UBLi").Height);

            // Deckplatte über den CarcassBuilder: Zuschnitt über Korpus und Aufmaße
            Set(item, "BlendeObenTyp", "Deckplatte");
            Assert.Equal(600f + 20f, Board(item, "DPRe").Height);

            // MergeValues yields an item that still carries the right depth of 600.
            IPlacementItem copy = CabinetFactory.MergeValues(item);
            Assert.Equal(600f, Board(copy, "UBRe").Height);
        }

        [Fact]
        public void DachschraegeSeitlich_Einzelkorpus_BrauchtDieAufteilungNicht()
        {
            IPlacementItem item = CabinetFactory.CreateCabinet("DSSEITLICH");
            item.Initialize();
            ((PanelInputField)item.Values.First(v => v.Text == "LtAufteilung")).InputBox.Text = "5000mm:1";
            item.Values.First(v => v.Text == "LtAufteilung").Validate();
            Set(item, "Korpusaufteilung", "Einzelkorpus");
            Assert.Empty(item.Segments);
            Assert.Contains(item.Boards, b => b.Name == "Korpusaufteilung#Fach_1OB1");
        }

        [Fact]
        public void DachschraegeHinten_MittelboedenInDerGewaehltenMaterialstaerke()
        {
            IPlacementItem item = CabinetFactory.CreateCabinet("DSHINTEN");
            item.Initialize();
            Set(item, "ArtikelZone0", "Mittelböden");
            Assert.Equal(19f, Board(item, "Korpusaufteilung#Fach_1MB0").Thickness);
            Set(item, "Korpusaufteilung#Fach_1MaterialStärke", "ca. 38mm");
            Assert.Equal(38f, Board(item, "Korpusaufteilung#Fach_1MB0").Thickness);
        }

        [Fact]
        public void SchraegeFront_TiefenBestimmenSeitenUndBoeden()
        {
            IPlacementItem item = CabinetFactory.CreateCabinet("SCHRAEGFRONT");
            item.Finish();
            Assert.Equal("SCHRAEGFRONT", item.Code);
            // By default the left side is 550 deep and the right side 350 deep at Y 200, so both
            // end at Y 550. After the left depth becomes 300, the left side moves to Y 50 and the
            // right to Y 0, both ending at 350, and OB takes the deeper 350.
            Assert.Equal(new[] { 550f, 350f }, new[] { Board(item, "SL").Height, Board(item, "SR").Height });
            Assert.Equal(200f, Board(item, "SR").PositionY);
            Assert.Equal(550f, Board(item, "UB").Height);
            Assert.Single(Board(item, "UB").Drillings.OfType<CabinetPart>());

            Set(item, "KorpusTiefeLinks", "300");
            Assert.Equal(new[] { 300f, 350f }, new[] { Board(item, "SL").Height, Board(item, "SR").Height });
            Assert.Equal(new[] { 50f, 0f }, new[] { Board(item, "SL").PositionY, Board(item, "SR").PositionY });
            Assert.Equal(350f, Board(item, "OB").Height);

            // Sockel zwischen den Seiten: Seiten reichen bis zum Boden, hintere Blende an der tieferen Seite
            Set(item, "SockelTyp", "zwischen den Seiten");
            Set(item, "SockelBlendenPosition", "Vorne + Hinten");
            // The left side's Width becomes 760 + 100, and the rear panel SbHi sits 20 plus its
            // own thickness in front of the deeper depth of 350.
            Assert.Equal(760f + 100f, Board(item, "SL").Width);
            Assert.Equal(350f - 20f - Board(item, "SbHi").Thickness, Board(item, "SbHi").PositionY);

            Set(item, "KorpusTiefeLinks", "350");
            // With equal depths, the bottom loses the CabinetPart drilling it had while the depths
            // differed.
            Assert.Empty(Board(item, "UB").Drillings.OfType<CabinetPart>());
        }
    }
}
