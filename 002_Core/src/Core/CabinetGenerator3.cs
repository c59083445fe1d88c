/*
 * Builds a rectangular cabinet placement item from three carcass dimension inputs and a selectable
 * article zone. The constructor creates the inputs, the zone pulldown and a CarcassConfigurator
 * wired to the same inputs, then calls Initialize. Initialize rebuilds the Values and
 * TemplateValues lists and creates or reuses the zone. Finish then reads the current dimensions,
 * lays hidden virtual panels around the carcass box, and lets the carcass and zone build against
 * them. It ends by pruning boards numbered below the Slot counter, so Initialize must have run
 * before Finish for the zone to take part.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;

using graficInterface;

using System.Xml.Serialization;



namespace Core
{
    class CabinetGenerator3 : IPlacementItem
    {
        /// <summary>
        /// Header entry placed first in Values, ahead of the three dimension inputs.
        /// </summary>
        SettingItem carcassHeader;
        /// <summary>
        /// Initialize, Finish and DisplayName all take the carcass size from these inputs' Value,
        /// not from the height, width and depth fields below.
        /// </summary>
        NumericInput carcassHeight;
        NumericInput carcassWidth;
        NumericInput carcassDepth;

        SettingItem divisionHeader;

        /// <summary>
        /// Cached zone instance; Initialize replaces it only when it is null or its Name no longer
        /// matches the pulldown, and a null zone skips every zone step.
        /// </summary>
        IArtikelZone articleZone;
        /// <summary>
        /// Offers the entries of CabinetZones.Zones, starting on ArtikelZone_Leer.
        /// </summary>
        PulldownControl articleZoneSelector;

        /// <summary>
        /// Receives the same three input objects, so it sees whatever values the inputs currently
        /// hold.
        /// </summary>
        CarcassConfigurator carcass;

        // Privat:
        int index;
        /// <summary>
        /// Pass counter raised by every Finish call and compared with each board's BoardNumber when
        /// pruning Boards.
        /// </summary>
        int slot;

        string code;
        string label;
        int level;
        string description;

        Dictionary<string, string> attributes;

        string material;

        float height;
        float width;
        float depth;
        float offsetX;
        float offsetY;
        float offsetZ;
        float minGap;
        float maxGap;

        float spacing;
        bool isActive;

        List<Panel3> boards;
        List<Piece> fittings;

        /// <summary>
        /// Rebuilt from scratch by every Initialize call.
        /// </summary>
        List<IValueEntry> values;
        /// <summary>
        /// Holds the carcass trim material entries and the zone's template entries; also rebuilt by
        /// Initialize.
        /// </summary>
        List<IValueEntry> templateValues;
        List<PartInfo> segments;
        List<CollisionChecker.KollisionsRaum> collisionSpaces;
        List<IValidatable> validators;

        bool hasHandle;
        bool hasLight;
        bool hasDrawer;

        // ÖFFENTLICH
        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                index = value;
            }
        }
        public int Slot
        {
            get
            {
                return slot;
            }
            set
            {
                slot = value;
            }
        }

        public string Code
        {
            get
            {
                return code;
            }

            set
            {
                code = value;
            }
        }

        public string Label
        {
            get
            {
                return label;
            }

            set
            {
                label = value;
            }
        }

        public int Level
        {
            get
            {
                return level;
            }

            set
            {
                level = value;
            }
        }

        public string Description
        {
            get
            {
                return description;
            }

            set
            {
                description = value;
            }
        }

        public string DisplayName
        {
            // Lists the dimensions in height, width, depth order. For example, with inputs at
            // 1000, 1000 and 500 this gives "Schrank rechteckig", a line break, then "(HBT): 1000
            // x 1000 x 500 mm".
            get
            {
                string text = "";
                text += "Schrank rechteckig";
                text += "\n(HBT): " + carcassHeight.Value + " x " + carcassWidth.Value + " x " + carcassDepth.Value + " mm";
                return text;
            }
        }

        public Dictionary<string, string> Attributes
        {
            get
            {
                return attributes;
            }
            set
            {
                attributes = value;
            }
        }

        public string Material
        {
            get
            {
                return material;
            }
            set
            {
                material = value;
            }
        }

        public float Height
        {
            get
            {
                return height;
            }

            set
            {
                height = value;
            }
        }

        public float Width
        {
            get
            {
                return width;
            }

            set
            {
                width = value;
            }
        }

        public float Depth
        {
            get
            {
                return depth;
            }

            set
            {
                depth = value;
            }
        }

        public float OffsetX
        {
            get
            {
                return offsetX;
            }

            set
            {
                offsetX = value;
            }
        }

        public float OffsetY
        {
            get
            {
                return offsetY;
            }

            set
            {
                offsetY = value;
            }
        }

        public float OffsetZ
        {
            get
            {
                return offsetZ;
            }

            set
            {
                offsetZ = value;
            }
        }

        public float MinGap
        {
            get
            {
                return minGap;
            }

            set
            {
                minGap = value;
            }
        }

        public float MaxGap
        {
            get
            {
                return maxGap;
            }

            set
            {
                maxGap = value;
            }
        }

        public float Spacing
        {
            get
            {
                return spacing;
            }

            set
            {
                spacing = value;
            }
        }

        public bool IsActive
        {
            get
            {
                return isActive;
            }

            set
            {
                isActive = value;
            }
        }

        public List<Panel3> Boards
        {
            get
            {
                return boards;
            }
            set
            {
                boards = value;
            }
        }

        public List<Piece> Fittings
        {
            get
            {
                return fittings;
            }
            set
            {
                fittings = value;
            }
        }

        public List<IValueEntry> Values
        {
            get
            {
                return values;
            }
            set
            {
                values = value;
            }
        }

        public List<IValueEntry> TemplateValues
        {
            get
            {
                return templateValues;
            }
            set
            {
                templateValues = value;
            }
        }

        public List<PartInfo> Segments
        {
            get
            {
                return segments;
            }
            set
            {
                segments = value;
            }
        }

        public List<CollisionChecker.KollisionsRaum> CollisionSpaces
        {
            get
            {
                return collisionSpaces;
            }
            set
            {
                collisionSpaces = value;
            }
        }

        public List<IValidatable> Validators
        {
            get
            {
                return validators;
            }
            set
            {
                validators = value;
            }
        }

        public bool HasHandle
        {
            get
            {
                return hasHandle;
            }
            set
            {
                hasHandle = value;
            }
        }

        public bool HasLight
        {
            get
            {
                return hasLight;
            }
            set
            {
                hasLight = value;
            }
        }

        public bool HasDrawer
        {
            get
            {
                return hasDrawer;
            }
            set
            {
                hasDrawer = value;
            }
        }

        // END: ÖFFENTLICH

        public CabinetGenerator3()
        {
            // Each instance takes the next value of UniqueNameGenerator.NextSequence.
            Index = UniqueNameGenerator.NextSequence;
            Slot = 0;

            Code = "XBW";
            // The description is made unique from the base text "Korpus".
            Description = UniqueNameGenerator.MakeUniqueName("Korpus");
            Label = "X-Bauweise";

            Attributes = new Dictionary<string, string>();
            Material = "Generator für X-Bauweise";
            Level = 1;

            OffsetX = 0.0f;
            OffsetY = 0.0f;
            OffsetZ = 0.0f;
            MinGap = 0.0f;
            MaxGap = 0.0f;
            Spacing = 0.0f;

            Boards = new List<Panel3>();
            Fittings = new List<Piece>();
            IsActive = false;

            Values = new List<IValueEntry>();
            TemplateValues = new List<IValueEntry>();
            Segments = new List<PartInfo>();
            CollisionSpaces = new List<CollisionChecker.KollisionsRaum>();
            Validators = new List<IValidatable>();

            HasHandle = false;
            HasLight = false;

            HasDrawer = false;

            carcassHeader = new SettingItem("Korpus", "Korpus", true);
            // All three dimension inputs share the "Korpus" group argument; a fresh cabinet starts
            // at 1000 x 1000 x 500 in height, width and depth.
            carcassHeight = new NumericInput("KorpusHöhe", "Korpushöhe (ohne Sockel und Blende)", "KORPUS\\KorpusH", 1000.0f, 0, 9999, "Korpus", true);
            carcassWidth = new NumericInput("KorpusBreite", "Korpusbreite (ohne Blenden)", "KORPUS\\KorpusB", 1000.0f, 0, 9999, "Korpus", true);
            carcassDepth = new NumericInput("KorpusTiefe", "Korpustiefe (ohne aufschlagende Fronten)", "KORPUS\\KorpusT", 500.0f, 0, 9999, "Korpus", true);

            divisionHeader = new SettingItem("Korpusaufteilung", "Korpusaufteilung", true);

            articleZoneSelector = new PulldownControl("ArtikelZone0", "Fachausstattung", "", "ArtikelZone", CabinetZones.Zones, CabinetZones.ZonenItem.ArtikelZone_Leer, "Korpusaufteilung", true);

            // The carcass sits at the origin and is built on the same input objects, so its
            // geometry follows later edits to them.
            carcass = new CarcassConfigurator(this, carcassHeight, carcassWidth, carcassDepth, new graficInterface.Vector3(0, 0, 0));
            // Turns off the plinth side before the first Initialize calls carcass.RebuildOptions.
            carcass.PlinthSideEnabled = false;

            // Must come last, because Initialize reads carcass, the dimension inputs and the
            // pulldown, which are only set in the lines above.
            Initialize();
        }

        public void Initialize()
        {
            // Clearing both lists first makes Initialize repeatable; without it, each call would
            // append a second copy of every entry.
            Values.Clear();
            TemplateValues.Clear();

            // The eight left, right, top and plinth trim entries go only to TemplateValues, each
            // as a type entry followed by its material entry.
            TemplateValues.Add((IValueEntry)carcass.LeftTrimMaterialType);
            TemplateValues.Add((IValueEntry)carcass.LeftTrimMaterial);
            TemplateValues.Add((IValueEntry)carcass.RightTrimMaterialType);
            TemplateValues.Add((IValueEntry)carcass.RightTrimMaterial);
            TemplateValues.Add((IValueEntry)carcass.TopTrimMaterialType);
            TemplateValues.Add((IValueEntry)carcass.TopTrimMaterial);
            TemplateValues.Add((IValueEntry)carcass.PlinthTrimMaterialType);
            TemplateValues.Add((IValueEntry)carcass.PlinthTrimMaterial);

            Values.Add((IValueEntry)carcassHeader);
            Values.Add((IValueEntry)carcassHeight);
            Values.Add((IValueEntry)carcassWidth);
            Values.Add((IValueEntry)carcassDepth);

            // Runs after the dimension entries are added and before the division header.
            carcass.RebuildOptions();

            Values.Add((IValueEntry)divisionHeader);

            //  Artikelzone

            float heightValue = carcassHeight.Value;
            float widthValue = carcassWidth.Value;
            float depthValue = carcassDepth.Value;

            Values.Add((IValueEntry)articleZoneSelector);

            // Reusing a zone whose name still matches the selection keeps its state across
            // repeated Initialize calls; a changed selection builds a new zone from the current
            // dimensions.
            if (articleZone == null || articleZone.Name != articleZoneSelector.CurrentValue)
            {
                articleZone = CabinetZones.CreateZone(articleZoneSelector.CurrentValue, articleZoneSelector.Unit, heightValue, widthValue, depthValue);
            }

            // CreateZone's result is checked because the code allows it to be null, in which case
            // no zone entries are added.
            if (articleZone != null)
            {
                // Recalculated on every call with the current dimensions, even when the zone was
                // reused, before its lists are appended.
                articleZone.ArtikelWerteBerechnen(heightValue, widthValue, depthValue);

                Values.AddRange(articleZone.WerteListe);
                TemplateValues.AddRange(articleZone.VorlageWerteListe);
            }
        }

        public void Finish()
        {
            // Incremented first, so the pruning at the end compares boards against the number of
            // this pass.
            Slot++;

            // Fittings, Segments and CollisionSpaces are emptied here, while Boards is only
            // trimmed by the loop at the end.
            Fittings.Clear();

            Segments.Clear();
            CollisionSpaces.Clear();

            float heightValue = carcassHeight.Value;
            float widthValue = carcassWidth.Value;
            float depthValue = carcassDepth.Value;

            // Left virtual side at the origin, sized height by depth with SideOrientation. It is
            // hidden and unselectable, like every virtual panel below.
            Panel3 leftSide = Panel3.GetOrCreate(this, "Virtuelle Seite links",
                "vSL", heightValue, depthValue, VirtualMaterials.VirtualPanelTop, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                new Vector3(0, 0, 0),
                Panel3.SideOrientation);
            leftSide.IsHidden = true;
            leftSide.IsSelectable = false;
            // Mirrored once VirtualMaterials is initialized, otherwise Standard; the other virtual
            // carcass panels use the same rule.
            leftSide.Joint = VirtualMaterials.Initialized ? SurfaceKind.Mirrored : SurfaceKind.Standard;

            // The right side is shifted along x by the width plus the VirtualPanelTop thickness.
            // For example, a width of 1000 and a thickness of 19 put it at x = 1019.
            Panel3 rightSide = Panel3.GetOrCreate(this, "Virtuelle Seite rechts",
                "vSR", heightValue, depthValue, VirtualMaterials.VirtualPanelTop, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                new Vector3(widthValue + VirtualMaterials.VirtualPanelTop.Thickness, 0, 0),
                Panel3.SideOrientation);
            rightSide.IsHidden = true;
            rightSide.IsSelectable = false;
            rightSide.Joint = VirtualMaterials.Initialized ? SurfaceKind.Mirrored : SurfaceKind.Standard;

            // Top panel, width by depth, placed at z equal to the carcass height with
            // ZeroOrientation.
            Panel3 topPanel = Panel3.GetOrCreate(this, "Virtueller Oberboden",
                "vOB", widthValue, depthValue, VirtualMaterials.VirtualPanelTop, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                new Vector3(0, 0, heightValue),
                Panel3.ZeroOrientation);
            topPanel.IsSelectable = false;
            topPanel.IsHidden = true;
            topPanel.Joint = VirtualMaterials.Initialized ? SurfaceKind.Mirrored : SurfaceKind.Standard;

            // Bottom panel placed one VirtualPanelTop thickness below z = 0, under the code
            // "XBWvUB" rather than a plain "v" prefix like the others.
            Panel3 bottomPanel = Panel3.GetOrCreate(this, "Virtueller Unterboden",
                "XBWvUB", widthValue, depthValue, VirtualMaterials.VirtualPanelTop, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                new Vector3(0, 0, -VirtualMaterials.VirtualPanelTop.Thickness),
                Panel3.ZeroOrientation);
            bottomPanel.IsSelectable = false;
            bottomPanel.IsHidden = true;
            bottomPanel.Joint = VirtualMaterials.Initialized ? SurfaceKind.Mirrored : SurfaceKind.Standard;

            // Runs after the four virtual panels exist, passing VirtualPanelBottom as the
            // material.
            carcass.BuildPanels(VirtualMaterials.VirtualPanelBottom);

            // The back and front panels are created only when a zone is present, because they are
            // used only by the zone's construction call.
            if (articleZone != null)
            {
                // Back panel, height by width, offset along y by the depth with FrontOrientation.
                Panel3 backPanel = Panel3.GetOrCreate(this, "Virtuelle Rückwand",
                    "vRW",
                    heightValue, widthValue, VirtualMaterials.VirtualPanelTop, false, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener, VirtualMaterials.VirtualFastener,
                    new Vector3(0, depthValue, 0),
                    Panel3.FrontOrientation);
                backPanel.IsHidden = true;
                backPanel.IsSelectable = false;
                backPanel.Joint = VirtualMaterials.Initialized ? SurfaceKind.Mirrored : SurfaceKind.Standard;

                // The front uses VirtualPanelBottom, unlike the other virtual panels, and sits at
                // the origin with FrontOrientation.
                Panel3 front = Panel3.GetOrCreate(
                    this,
                    "Virtuelle Front",
                    "vFR",
                    heightValue,
                    widthValue,
                    VirtualMaterials.VirtualPanelBottom,
                    false,
                    VirtualMaterials.VirtualFastener,
                    VirtualMaterials.VirtualFastener,
                    VirtualMaterials.VirtualFastener,
                    VirtualMaterials.VirtualFastener,
                    new Vector3(0, 0, 0),
                    Panel3.FrontOrientation);
                front.IsHidden = true;
                front.IsSelectable = false;
                // Always FrontFace, whatever the state of VirtualMaterials.Initialized.
                front.Joint = SurfaceKind.FrontFace;

                // The zone receives the top panel wrapped in a one-element array, alongside the
                // sides, bottom, front and back.
                articleZone.KonstruktionBerechnen(leftSide, rightSide, new Panel3[] { topPanel }, bottomPanel, front, backPanel);
            }


            // Runs before pruning, so any boards it adds also go through the BoardNumber check
            // below.
            ElementCopier.CopySectionElements(this);

            // Removes every board whose BoardNumber is below the new Slot. After RemoveAt, i is
            // stepped back so the element that shifted into that index is checked. For example,
            // with Slot 3 and numbers [3, 2, 3], index 1 is removed, i returns to 0, and the next
            // pass checks the former third board at index 1.
            for (int i = 0; i < Boards.Count; i++)
            {
                if (Boards[i].BoardNumber < Slot)
                {
                    Boards.RemoveAt(i);
                    i--;
                }
            }
        }
    }
}
