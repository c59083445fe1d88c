/*
 * Checks that every zone kind a KBW cabinet offers builds exactly its expected boards and no
 * segments, then checks three fitting cases: bumpers on drawer fronts, the locking rod for a
 * container set, and which panel holds the aluminium hinge screws. Each case builds a fresh
 * cabinet through CabinetFactory and sets inputs by their Text. It calls Initialize after every
 * change so that controls depending on that choice exist before the next lookup, and calls Finish
 * before Boards, Fittings or Segments are read. CabinetZonesNamen supplies the zone names that the
 * expected table must match one to one.
 */
using System.Collections.Generic;
using System.Linq;
using Core;
using Xunit;

namespace Tests
{
    public class CabinetZonesTests
    {
        // Zone im Fach eines KBW-Korpus (1000 x 700, Containerset nur im 392er Fach); wo die Zone ein eigenes
        // Fach ("Fachausstattung") hat, bekommt es Fachteiler. Erwartet: genau die Bretter der Zone.
        [Fact]
        public void JedeZonenArt_BautIhreBretterImKorpus()
        {
            // G prefixes every board and control that the zone adds. F is the divider board that
            // appears once the zone's own compartment is set to "Fachteiler".
            const string G = "Korpusaufteilung", F = G + "#Fach_1EB1";
            // Zones whose compartment pulldown exists expect F as well. "Containerset" boards
            // carry no G prefix.
            var erwartet = new Dictionary<string, string[]>
            {
                { "Leer", new string[0] },
                { "Aussenseiten", new[] { G + "SL", G + "SR", F } },
                { "Ober + Unterboden", new[] { G + "OB", G + "UB", F } },
                { "Rückwand", new[] { G + "RW", F } },
                { "Mittelseiten", new[] { G + "MS0", F } },
                { "Mittelböden", new[] { G + "MB0", F } },
                { "Fachteiler", new[] { G + "EB1" } },
                { "Drehtür", new[] { G + "TL", F } },
                { "Schubkästen", new[] { G + "1SKB", G + "1SKB#SKBO", G + "1SKB#SKRW" } },
                { "Schiebetüren", new[] { G + "Tür1", G + "Tür2", G + "vFrontSt", F } },
                { "Klappe", new[] { G + "K1", G + "K2", G + "vFR", F } },
                { "Freies Bauteil", new[] { G + "wS0", G + "wS1", F } },
                { "Facheinrückung", new[] { F } },
                { "Fach in Fach", new[] { F } },
                { "Containerset", new[] { "Bl0", "Bl1", "Bl2", "Bl3" } },
                { "Nur Drehtür", new[] { G + "TL" } },
                { "Nur Klappe", new[] { G + "KL1" } },
                { "Fachteiler + Drehtür", new[] { G + "EB1", G + "TL" } },
                { "Fachteiler + Klappe", new[] { G + "EB1", G + "KL1" } },
            };
            // Both sides are sorted, so order does not matter, but duplicates still count. A zone
            // option added without an expected entry, or an entry that no longer exists, fails
            // here before any cabinet is built.
            Assert.Equal(CabinetZonesNamen().OrderBy(n => n), erwartet.Keys.OrderBy(n => n));

            foreach (var art in erwartet)
            {
                // A new cabinet per zone keeps one zone's settings from leaking into the next.
                IPlacementItem korpus = CabinetFactory.CreateCabinet("KBW");
                korpus.Values.OfType<NumericInput>().First(n => n.Text == "KorpusHöhe").Value = 700;
                // Following the note on the test, the container set only fits the narrower
                // compartment that a 430 wide carcass gives. Every other zone uses 1000.
                korpus.Values.OfType<NumericInput>().First(n => n.Text == "KorpusBreite").Value = art.Key == "Containerset" ? 430 : 1000;
                korpus.Values.OfType<PulldownControl>().First(p => p.Text == "ArtikelZone0").CurrentValue = art.Key;
                korpus.Initialize();
                // The compartment pulldown appears under one of two names, and only for zones that
                // have their own compartment.
                PulldownControl fach = korpus.Values.OfType<PulldownControl>()
                    .FirstOrDefault(p => p.Text == G + "ArtikelZone" || p.Text == G + "ArtikelZoneF1");
                // When it is null, the zone has no compartment, no divider is added, and the
                // expected list holds no F.
                if (fach != null)
                {
                    fach.CurrentValue = "Fachteiler";
                    // A second Initialize is needed so that the chosen divider is actually built.
                    korpus.Initialize();
                }
                korpus.Finish();

                // The plain carcass boards are dropped by their unprefixed names, so G-prefixed
                // sides such as G + "SL" from "Aussenseiten" still count. Sorting makes the
                // comparison independent of build order.
                string[] zonenBretter = korpus.Boards.Select(b => b.Name)
                    .Where(n => !new[] { "SL", "SR", "OB", "UB", "vRW", "vFR" }.Contains(n)).OrderBy(n => n).ToArray();
                // On failure, the message shows the zone and the boards it actually built.
                Assert.True(art.Value.OrderBy(n => n).SequenceEqual(zonenBretter), art.Key + ": " + string.Join(", ", zonenBretter));
                // Each segment code is prefixed with the zone name, so a failure shows which zone
                // produced it.
                Assert.Empty(korpus.Segments.Select(s => art.Key + ": " + s.Code));
            }

            // Anschlagpuffer einer Schubkastenfront aus Plattenwerkstoff nur einmal je Front
            IPlacementItem schubkaesten = CabinetFactory.CreateCabinet("KBW");
            schubkaesten.Values.OfType<PulldownControl>().First(p => p.Text == "ArtikelZone0").CurrentValue = "Schubkästen";
            schubkaesten.Initialize();
            // The G-prefixed front controls are looked up only after Initialize has applied the
            // drawer zone.
            schubkaesten.Values.OfType<PulldownControl>().First(p => p.Text == G + "FrontAnschlagPuffer").CurrentValue = "8x2mm transparent";
            schubkaesten.Initialize();
            schubkaesten.Finish();
            Assert.Equal(2, schubkaesten.Fittings.Count(f => f.Name == "Anschlagpuffer"));
            // Containerset in einem Fach von 460 mm: die Verriegelungsstange 7,5
            IPlacementItem container = CabinetFactory.CreateCabinet("KBW");
            container.Values.OfType<NumericInput>().First(n => n.Text == "KorpusHöhe").Value = 498;
            container.Values.OfType<NumericInput>().First(n => n.Text == "KorpusBreite").Value = 430;
            container.Values.OfType<PulldownControl>().First(p => p.Text == "ArtikelZone0").CurrentValue = "Containerset";
            container.Initialize();
            container.Finish();
            // Only fittings starting with VERRIEGELSTANGE are kept, so other fittings do not
            // matter. Exactly one rod, the 7.5 variant, is expected.
            Assert.Equal(new[] { "VERRIEGELSTANGE_75_1" }, container.Fittings.Select(f => f.Name).Where(n => n.StartsWith("VERRIEGELSTANGE")));
            // Alurahmentür rechts der festen Blende: die Schrauben des Alu-Stollenbands sitzen an der Tür
            IPlacementItem aluTür = CabinetFactory.CreateCabinet("KBW");
            aluTür.Values.OfType<PulldownControl>().First(p => p.Text == "ArtikelZone0").CurrentValue = "Drehtür";
            aluTür.Initialize();
            // Each pulldown change is followed by Initialize before the next G-prefixed control is
            // looked up.
            aluTür.Values.OfType<PulldownControl>().First(p => p.Text == G + "FrontTyp").CurrentValue = "Alurahmen";
            aluTür.Initialize();
            aluTür.Values.OfType<PulldownControl>().First(p => p.Text == G + "DrehtürAnschlagSeite").CurrentValue = "links mit fester Blende";
            aluTür.Initialize();
            aluTür.Finish();
            // Distinct over the owning panels requires every aluminium hinge screw to sit on the
            // door TL and none on the fixed panel.
            Assert.Equal(new[] { G + "TL" }, aluTür.Fittings.Where(f => f.Name == "TBALU_Schraube").Select(f => f.Panel.Name).Distinct());
        }

        // die 15 Namen des Pulldowns "Fachausstattung" und die 4 nur intern gebrauchten
        private static IEnumerable<string> CabinetZonesNamen()
        {
            // The cabinet is built only to read the options of its first zone pulldown.
            IPlacementItem korpus = CabinetFactory.CreateCabinet("KBW");
            return korpus.Values.OfType<PulldownControl>().First(p => p.Text == "ArtikelZone0").Options
                .Concat(new[] { "Nur Drehtür", "Nur Klappe", "Fachteiler + Drehtür", "Fachteiler + Klappe" });
        }
    }
}
