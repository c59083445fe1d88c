/*
 * Plans a lock for a hinged door or a drawer front. It offers pulldown settings for lock type,
 * knob, cylinder, blind knob, striker colour and position, and publishes the ones that apply into
 * a shared parameter list. It then places bought parts, drillings, pockets, rods, strikers and
 * annotation circles on the front and its neighbouring panels. The constructor fills fixed item
 * templates and controls and ends with RefreshParts, which appends the applicable controls to
 * OutputParts and sets LockOffset. BuildLock reads the current control values and OutputParts,
 * derives clearances to the neighbouring panels, and branches first on lock type and then on front
 * type. RemoveLock resets the lock type to its first option and runs RefreshParts again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace Core
{
    /// <summary>
    /// Schloss für Drehtüren und Schubkastenblenden
    /// </summary>
    class LockPlanner
    {
        #region Variablen

        #region Schlossteile

        /// <summary>
        /// Bezeichnung Lackdatenbank
        /// </summary>
        private const string txtHellgrau = "hellgrau ca. RAL 7035";

        /// <summary>
        /// Bezeichnung Lackdatenbank
        /// </summary>
        private const string txtWeiss = "weiss ca. RAL 9010";

        /// <summary>
        /// Bezeichnung Lackdatenbank
        /// </summary>
        private const string txtBeige = "beigebraun ca. RAL 8024";

        /// <summary>
        /// Bezeichnung Lackdatenbank
        /// </summary>
        private const string txtSchwarz = "schwarzbraun ca. RAL 8022";

        /// <summary>
        /// Bezeichnung Lackdatenbank
        /// </summary>
        private const string txtBraun = "ockerbraun ca. RAL 8001";

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> LeftCabinetItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> RightCabinetItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> DrawerItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> LeftRotaryBarItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> RightRotaryBarItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> DoubleDoorLeftItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> DoubleDoorRightItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> AngleBracketItems = new List<ISchlossItem>();

        /// <summary>
        /// alle Items
        /// </summary>
        public List<ISchlossItem> BlindKnobItems = new List<ISchlossItem>();

        #endregion

        /// <summary>
        /// für Schloss
        /// </summary>
        public int LockOffset;

        /// <summary>
        /// maximaler Abstand der Drehstangenführungen
        /// </summary>
        private float FührungsAbstand;

        /// <summary>
        /// Kind of front the lock goes into; BuildLock stores the value it receives in FrontType,
        /// and the Position property and every placement branch test it. The Kastenschloss branch
        /// handles Drehtür_Links, Drehtür_Rechts and Blende_SchlossOben; the Drehstangenschloss
        /// branch handles Drehtür_Links, Drehtür_Rechts and Drehtür_Doppel.
        /// </summary>
        public enum FrontTypen
        {
            Drehtür_Links,
            Drehtür_Rechts,
            /// <summary>
            /// Needs the second leaf passed to BuildLock as MyFile; comparing the two PositionX
            /// values decides which leaf gets the lock body and which gets the blind knob and
            /// striker.
            /// </summary>
            Drehtür_Doppel,
            /// <summary>
            /// The Kastenschloss case places DrawerItems on the front for this type, plus the
            /// striking angle on the top panel when one is passed.
            /// </summary>
            Blende_SchlossOben,
            /// <summary>
            /// Like Blende_SchlossOben it makes Position report mitte, but neither lock-type branch
            /// in BuildLock has a case for it, so at most the cylinder part is placed.
            /// </summary>
            Blende_Schloss_Unten
        }

        /// <summary>
        /// Einsetzbereiche
        /// </summary>
        public enum Einsatzbereich
        {
            /// <summary>
            /// für Drehtüren mit Blendkante
            /// </summary>
            Drehtüren,

            /// <summary>
            /// für Schubkastenblenden mit Blendkante
            /// </summary>
            Schubkastenblende
        }

        /// <summary>
        /// Positionen des Schloß
        /// </summary>
        public enum Positionen
        {
            /// <summary>
            /// Teiligkeit 1
            /// </summary>
            oben,

            /// <summary>
            /// Teiligkeit 2
            /// </summary>
            mitte,

            /// <summary>
            /// Teiligkeit 3
            /// </summary>
            unten
        }

        /// <summary>
        /// Position der Schlossmitte, nur für Drehtüren
        /// </summary>
        public Positionen Position
        {
            // Reads FrontType, which keeps its default Drehtür_Links until BuildLock stores the
            // real front type, so the result only matches the current front after BuildLock has
            // started.
            get
            {
                // Drawer front types ignore the pulldown entirely and always give mitte, which
                // makes BuildLock centre the lock along the front's Width.
                if (FrontType == FrontTypen.Blende_Schloss_Unten || FrontType == FrontTypen.Blende_SchlossOben)
                    return Positionen.mitte;
                if (PositionProperty.CurrentValue == "Oben")
                    return Positionen.oben;
                // Any text other than "Oben" or "Unten", including "Mitte" or a value set from
                // outside, falls through to mitte.
                return PositionProperty.CurrentValue == "Unten" ? Positionen.unten : Positionen.mitte;
            }
        }

        /// <summary>
        /// Front-Typ
        /// </summary>
        public FrontTypen FrontType;

        /// <summary>
        /// Fixed by the constructor; it chooses which lock types are offered, and RefreshParts uses
        /// it to decide which controls are enabled and published.
        /// </summary>
        public Einsatzbereich UsageArea;

        /// <summary>
        /// parameterliste von außen
        /// </summary>
        public List<IValueEntry> OutputParts;

        /// <summary>
        /// Heading entry named "Schloss" that RefreshParts puts into OutputParts ahead of the lock
        /// controls on every call.
        /// </summary>
        public SettingItem LockPart;

        /// <summary>
        /// Drives the rest: "ohne" makes BuildLock return true at once and RefreshParts publish no
        /// detail controls, while "Kastenschloss" and "Drehstangenschloss" select the branches in
        /// both methods. BuildLock writes "ohne" back when a double door lacks its second front.
        /// </summary>
        public PulldownControl LockTypeProperty;
        /// <summary>
        /// Chosen from UsageArea: three entries for doors and two, without Drehstangenschloss, for
        /// drawer fronts. Index 0 is "ohne" in both, which RemoveLock and the default selection
        /// rely on.
        /// </summary>
        public string[] LockTypeOptions;

        /// <summary>
        /// Only published for Drehstangenschloss, yet RefreshParts also reads its text for the
        /// cylinder decision, and BuildLock reads it for the knob part and the blind knob variant.
        /// </summary>
        public PulldownControl KnobProperty;
        /// <summary>
        /// The last entry, "nur Zylinder", is what BuildLock writes back when the knob text matches
        /// none of the known values.
        /// </summary>
        public string[] KnobOptions;

        /// <summary>
        /// One of ten locking circuits; BuildLock maps "Schliesskreis n" to the part "Zylinder
        /// Wechselkern" with n as three digits, but only when RefreshParts has put this control
        /// into OutputParts.
        /// </summary>
        public PulldownControl CylinderProperty;
        public string[] CylinderOptions;

        /// <summary>
        /// "ja" makes BuildLock fill BlindKnobItems; the blind knob itself is only placed on the
        /// second leaf of a double door.
        /// </summary>
        public PulldownControl BlindKnobProperty;
        public string[] BlindKnobOptions;

        /// <summary>
        /// Its options are the five txt constants, so BuildLock can switch on the same constants to
        /// pick the striker part and file; the striker is only built for double doors.
        /// </summary>
        public PulldownControl StrikerColorProperty;
        public string[] StrikerColorOptions;

        /// <summary>
        /// Its text feeds the Position property and the config path RefreshParts gives
        /// DistanceProperty; "Oben" is index 0, the one RefreshParts compares against.
        /// </summary>
        public PulldownControl PositionProperty;
        public string[] PositionOptions;

        /// <summary>
        /// Distance used by BuildLock for the lock centre: for oben the centre lies at the front's
        /// Width minus this value, for unten at this value. RefreshParts leaves it out of
        /// OutputParts when the position is "Mitte".
        /// </summary>
        public NumericInput DistanceProperty;

        #endregion

        /// <summary>
        /// Schloss konstruktor
        /// </summary>
        public LockPlanner(string Nummer, List<IValueEntry> _list_Parameter, Einsatzbereich Einsatz)
        {
            // Set before the option arrays, because LockTypeOptions is chosen from it and the
            // closing RefreshParts call branches on it.
            UsageArea = Einsatz;
            // Guide spacing limit for the rods: BuildLock places the integer part of rod length /
            // 700 guides, spread evenly; a rod of 1500 gets 2 guides 500 apart, one shorter than
            // 700 gets none.
            FührungsAbstand = 700;

            //Querschnitt der Drehstange
            RodOutline = new graficInterface.Vector2[]
            {
                new graficInterface.Vector2(2.1f, -2.1f), new graficInterface.Vector2(3, 0),
                new graficInterface.Vector2(2.1f, 2.1f),
                new graficInterface.Vector2(0, 3), new graficInterface.Vector2(-2.1f, 2.1f),
                new graficInterface.Vector2(-3, 0),
                new graficInterface.Vector2(-2.1f, -2.1f)
            };

            //Form Points für Schlagleiste
            StrikerOutline = new graficInterface.Vector2[]
            {
                new graficInterface.Vector2(15, 0), new graficInterface.Vector2(15, 4),
                new graficInterface.Vector2(-15, 4), new graficInterface.Vector2(-15, 0)
            };

            //Liste aller Items Kastenschloss Links zum Nachfräsen
            LeftCabinetItems.Add(new Item_Stk_Kaufteil("Kastenschloss Links 203 Dorn 25", "KASCHLOSS", "silber"));
            // Template for the left door's box lock, read by BuildLock and not changed after
            // construction: the bought part, a centre drilling of depth 22 and diameter 20, then
            // four drillings of depth 3 and diameter 3 at ±15.5 across and +11.5 or -19.5 along.
            // BuildLock subtracts these offsets from the lock centre for the left door.
            LeftCabinetItems.Add(new Item_VertiBohr(0, 0, 22, 20));
            LeftCabinetItems.Add(new Item_VertiBohr(15.5f, 11.5f, 3, 3));
            LeftCabinetItems.Add(new Item_VertiBohr(-15.5f, 11.5f, 3, 3));
            LeftCabinetItems.Add(new Item_VertiBohr(15.5f, -19.5f, 3, 3));
            LeftCabinetItems.Add(new Item_VertiBohr(-15.5f, -19.5f, 3, 3));
            // Pocket with zero length and width, corner radius 10.5, angle 0 and depth 25, with
            // Ausräumen true; BuildLock adds 180 to the angle wherever it subtracts the offsets.
            LeftCabinetItems.Add(new Item_Tasche(0, 0, 0, 0, 10.5f, 0, 25, true));
            // Marking circle of diameter 25 at the lock centre; BuildLock draws it as an
            // annotation circle and sets a measure point at its centre.
            LeftCabinetItems.Add(new Item_ZeichneKreis(0, 0, 25));

            //Liste aller Items Kastenschloss Recht zum Nachfräsen
            RightCabinetItems.Add(new Item_Stk_Kaufteil("Kastenschloss Rechts 203 Dorn 25", "KASCHLOSS", "silber"));
            // Same offsets as the left list; the mirroring is done in BuildLock, which adds the
            // offsets for right doors and turns the part (0, 180, 0) instead of (0, 180, 180).
            RightCabinetItems.Add(new Item_VertiBohr(0, 0, 22, 20));
            RightCabinetItems.Add(new Item_VertiBohr(15.5f, 11.5f, 3, 3));
            RightCabinetItems.Add(new Item_VertiBohr(-15.5f, 11.5f, 3, 3));
            RightCabinetItems.Add(new Item_VertiBohr(15.5f, -19.5f, 3, 3));
            RightCabinetItems.Add(new Item_VertiBohr(-15.5f, -19.5f, 3, 3));
            RightCabinetItems.Add(new Item_Tasche(0, 0, 0, 0, 10.5f, 0, 25, true));
            RightCabinetItems.Add(new Item_ZeichneKreis(0, 0, 25));
            //Liste aller Items Kastenschloss Lade zum Nachfräsen
            DrawerItems.Add(new Item_Stk_Kaufteil("Kastenschloss Lad 203 Dorn 25", "KASCHLOSS", "silber"));
            // The screw drillings use the cabinet offsets with X and Y exchanged, 11.5 or -19.5
            // across and ±15.5 along; BuildLock places the drawer part with a third rotation
            // component of 90 and subtracts these offsets from the lock centre.
            DrawerItems.Add(new Item_VertiBohr(0, 0, 22, 20));
            DrawerItems.Add(new Item_VertiBohr(11.5f, 15.5f, 3, 3));
            DrawerItems.Add(new Item_VertiBohr(11.5f, -15.5f, 3, 3));
            DrawerItems.Add(new Item_VertiBohr(-19.5f, 15.5f, 3, 3));
            DrawerItems.Add(new Item_VertiBohr(-19.5f, -15.5f, 3, 3));
            DrawerItems.Add(new Item_Tasche(0, 0, 0, 0, 10.5f, 0, 25, true));
            DrawerItems.Add(new Item_ZeichneKreis(0, 0, 25));

            //Liste aller Items Winkel zum Nachfräsen
            AngleBracketItems.Add(new Item_Stk_Kaufteil("Schliesswinkel 1000", "SCHLIESSWINKEL", "silber"));
            // Striking angle template shared by every branch that mounts a counterpart on a
            // neighbouring panel: the bought part and two drillings at ±12.5 across and 5 along,
            // each of depth 3 and diameter 3. It holds no Tasche entry, so the pocket code in
            // those loops never runs for it.
            AngleBracketItems.Add(new Item_VertiBohr(12.5f, 5, 3, 3));
            AngleBracketItems.Add(new Item_VertiBohr(-12.5f, 5, 3, 3));

            //Liste aller Items Drehstangenschloss links 
            LeftRotaryBarItems.Add(new Item_Stk_Kaufteil("Drehstangenschloss 361 Dorn 15", "DSSCHLOSS15", "silber"));
            // Espagnolette lock for a single left door: the same centre drilling as the box lock,
            // two drillings at ±32 along X only, a pocket with corner radius 12.25 instead of
            // 10.5, and the marking circle.
            LeftRotaryBarItems.Add(new Item_VertiBohr(0, 0, 22, 20));
            LeftRotaryBarItems.Add(new Item_VertiBohr(32, 0, 3, 3));
            LeftRotaryBarItems.Add(new Item_VertiBohr(-32, 0, 3, 3));
            LeftRotaryBarItems.Add(new Item_Tasche(0, 0, 0, 0, 12.25f, 0, 25, true));
            LeftRotaryBarItems.Add(new Item_ZeichneKreis(0, 0, 25));

            //Liste aller Items Drehstangenschloss Doppeltür links 
            DoubleDoorLeftItems.Add(new Item_Stk_Kaufteil("Drehstangenschloss 361 Dorn 25", "DSSCHLOSS25", "silber"));
            // Same layout as the single-door lists but with the part for "Dorn 25" and file
            // DSSCHLOSS25. BuildLock uses it for the leaf whose PositionX is not greater than
            // MyFile's; that loop has no ZeichneKreis case, so the circle entry here is never
            // drawn.
            DoubleDoorLeftItems.Add(new Item_VertiBohr(0, 0, 22, 20));
            DoubleDoorLeftItems.Add(new Item_VertiBohr(32, 0, 3, 3));
            DoubleDoorLeftItems.Add(new Item_VertiBohr(-32, 0, 3, 3));
            DoubleDoorLeftItems.Add(new Item_Tasche(0, 0, 0, 0, 12.25f, 0, 25, true));
            DoubleDoorLeftItems.Add(new Item_ZeichneKreis(0, 0, 25));

            //Liste aller Items Drehstangenschloss rechts 
            RightRotaryBarItems.Add(new Item_Stk_Kaufteil("Drehstangenschloss 361 Dorn 15", "DSSCHLOSS15", "silber"));
            // Identical to LeftRotaryBarItems; BuildLock mirrors it for the right door by adding
            // offsets, not subtracting them.
            RightRotaryBarItems.Add(new Item_VertiBohr(0, 0, 22, 20));
            RightRotaryBarItems.Add(new Item_VertiBohr(32, 0, 3, 3));
            RightRotaryBarItems.Add(new Item_VertiBohr(-32, 0, 3, 3));
            RightRotaryBarItems.Add(new Item_Tasche(0, 0, 0, 0, 12.25f, 0, 25, true));
            RightRotaryBarItems.Add(new Item_ZeichneKreis(0, 0, 25));

            //Liste aller Items Drehstangenschloss Doppeltür rechts 
            DoubleDoorRightItems.Add(new Item_Stk_Kaufteil("Drehstangenschloss 361 Dorn 25", "DSSCHLOSS25", "silber"));
            // Used for the double-door leaf whose PositionX is greater than MyFile's; offsets are
            // added there, as for a single right door.
            DoubleDoorRightItems.Add(new Item_VertiBohr(0, 0, 22, 20));
            DoubleDoorRightItems.Add(new Item_VertiBohr(32, 0, 3, 3));
            DoubleDoorRightItems.Add(new Item_VertiBohr(-32, 0, 3, 3));
            DoubleDoorRightItems.Add(new Item_Tasche(0, 0, 0, 0, 12.25f, 0, 25, true));
            DoubleDoorRightItems.Add(new Item_ZeichneKreis(0, 0, 25));

            // Only the reference is stored, so RefreshParts appends straight into the caller's
            // parameter list.
            OutputParts = _list_Parameter;

            // Nummer is prefixed to each control's name and also passed as a separate argument, so
            // all controls of one planner share it.
            LockPart = new SettingItem("Schloss", Nummer, true);

            // Exactly one of the two tests matches, since Einsatzbereich has two values;
            // LockTypeOptions must be set before the pulldown below indexes it.
            if (Einsatzbereich.Drehtüren == UsageArea)
                LockTypeOptions = new[] { "ohne", "Kastenschloss", "Drehstangenschloss" };
            if (UsageArea == Einsatzbereich.Schubkastenblende)
                LockTypeOptions = new[] { "ohne", "Kastenschloss" };
            // The default is LockTypeOptions[0], "ohne", so a new planner publishes only LockPart
            // and this control until a lock type is chosen.
            LockTypeProperty = new PulldownControl(Nummer + "DrehstangenSchloss", "Schloss", "", "", LockTypeOptions,
                LockTypeOptions[0], Nummer, true);

            // These texts double as match keys: RefreshParts tests Contains "ohne Zylinder", and
            // BuildLock tests Contains "Classic" and matches each text exactly, so renaming one
            // changes which parts are built.
            KnobOptions = new[]
            {
                "Mini Metall mit Zylinder", "Mini Metall ohne Zylinder", "Classic mit Zylinder", "Classic ohne Zylinder",
                "nur Zylinder"
            };
            // Defaults to "Mini Metall mit Zylinder", a variant with a cylinder, so a fresh
            // Drehstangenschloss publishes the cylinder control.
            KnobProperty = new PulldownControl(Nummer + "Drehknopf", "Drehknopf", "", "", KnobOptions,
                KnobOptions[0], Nummer, true);

            // Each text maps in BuildLock to a cylinder part of the same number; a value outside
            // this list is reset to "Schliesskreis 1".
            CylinderOptions = new[]
            {
                "Schliesskreis 1", "Schliesskreis 2", "Schliesskreis 3", "Schliesskreis 4", "Schliesskreis 5",
                "Schliesskreis 6", "Schliesskreis 7", "Schliesskreis 8", "Schliesskreis 9", "Schliesskreis 10"
            };
            CylinderProperty = new PulldownControl(Nummer + "Zylinder", "Zylinder", "", "", CylinderOptions,
                CylinderOptions[0], Nummer, true);

            // Defaults to "ja", so a double-door lock gets a blind knob unless the user changes
            // it.
            BlindKnobOptions = new[] { "ja", "nein" };
            BlindKnobProperty = new PulldownControl(Nummer + "BlindKnopf", "Blindknopf", "", "", BlindKnobOptions,
                BlindKnobOptions[0], Nummer, true);

            // Reuses the txt constants so the option texts and the striker switch in BuildLock
            // stay identical; the default is the first, hellgrau.
            StrikerColorOptions = new[] { txtHellgrau, txtWeiss, txtBeige, txtSchwarz, txtBraun };
            StrikerColorProperty = new PulldownControl(Nummer + "Schlagleiste", "Schlagleiste", "", "",
                StrikerColorOptions, StrikerColorOptions[0], Nummer, true);

            PositionOptions = new[] { "Oben", "Mitte", "Unten" };
            // Defaults to "Oben", the option that makes RefreshParts point DistanceProperty at the
            // from-top config path.
            PositionProperty = new PulldownControl(Nummer + "SchlossPosition", "Schlossposition", "",
                @"ArtikelZone\Schloss", PositionOptions, PositionOptions[0], Nummer, true);

            // The config path given here is overwritten on every RefreshParts call according to
            // the chosen position.
            DistanceProperty = new NumericInput(Nummer + "SchlossAbstandInX", "Abstand in Y",
                @"ArtikelZone\Schloss\AbstVonOben", 100, 100, 9999, Nummer, true);

            // Builds the first OutputParts entries and LockOffset from the defaults; with lock
            // type "ohne" this adds only LockPart and LockTypeProperty.
            RefreshParts();
        }

        /// <summary>
        ///     baut die parameterliste zusammen
        /// </summary>
        public void RefreshParts()
        {
            // Entries are only appended to OutputParts; nothing is removed here. For doors the
            // order is LockPart, lock type, then for a real lock Position, Distance unless
            // "Mitte", the knob, blind knob and striker controls for Drehstangenschloss only, and
            // last the cylinder.
            if (UsageArea == Einsatzbereich.Drehtüren)
            {
                // All door controls are enabled even when they are not published, so IsEnabled
                // alone does not show whether a control is in OutputParts.
                DistanceProperty.IsEnabled = true;
                BlindKnobProperty.IsEnabled = true;
                KnobProperty.IsEnabled = true;
                StrikerColorProperty.IsEnabled = true;
                PositionProperty.IsEnabled = true;
                CylinderProperty.IsEnabled = true;
                OutputParts.Add(LockPart);
                OutputParts.Add(LockTypeProperty);
                if (LockTypeProperty.CurrentValue != "ohne")
                {
                    OutputParts.Add(PositionProperty);
                    if (PositionProperty.CurrentValue != "Mitte")
                    {
                        OutputParts.Add(DistanceProperty);
                    }
                    if (LockTypeProperty.CurrentValue == "Drehstangenschloss")
                    {
                        OutputParts.Add(KnobProperty);
                        OutputParts.Add(BlindKnobProperty);
                        OutputParts.Add(StrikerColorProperty);
                    }
                    // The cylinder is published when the knob text lacks "ohne Zylinder" or the
                    // lock is a box lock. Example: Drehstangenschloss with "Classic ohne Zylinder"
                    // gets none; Kastenschloss gets one whatever the knob says, although the knob
                    // control itself is not published for it.
                    if (!KnobProperty.CurrentValue.Contains("ohne Zylinder") || LockTypeProperty.CurrentValue == "Kastenschloss")
                        OutputParts.Add(CylinderProperty);
                }
            }
            else if (UsageArea == Einsatzbereich.Schubkastenblende)
            {
                // On drawer fronts only the cylinder stays enabled and it is published only when a
                // lock is chosen; the position controls are disabled, and Position reports mitte
                // for drawer front types in any case.
                DistanceProperty.IsEnabled = false;
                BlindKnobProperty.IsEnabled = false;
                KnobProperty.IsEnabled = false;
                StrikerColorProperty.IsEnabled = false;
                PositionProperty.IsEnabled = false;
                CylinderProperty.IsEnabled = true;
                OutputParts.Add(LockPart);
                OutputParts.Add(LockTypeProperty);
                if (LockTypeProperty.CurrentValue != "ohne")
                    OutputParts.Add(CylinderProperty);
            }

            // Only index 0, "Oben", measures from the top; "Mitte" and "Unten" both select the
            // from-below path.
            DistanceProperty.ConfigPath = PositionProperty.CurrentValue == PositionOptions[0]
                ? @"ArtikelZone\Schloss\AbstVonOben"
                : @"ArtikelZone\Schloss\AbstVonUnten";

            // Offset per lock type: 0 for "ohne", 9 for Kastenschloss, 18 for Drehstangenschloss;
            // 20 only when the text matches none of these, for example a value set from outside.
            switch (LockTypeProperty.CurrentValue)
            {
                case "ohne":
                    LockOffset = 0;
                    break;
                case "Kastenschloss":
                    LockOffset = 9;
                    break;
                case "Drehstangenschloss":
                    LockOffset = 18;
                    break;
                default:
                    LockOffset = 20;
                    break;
            }
        }

        /// <summary>
        /// erzeugt Kaufteile, Bohrungen und Taschen des Schlosses an Front und Korpus
        /// </summary>
        public bool BuildLock(FrontTypen fronttyp, Panel3 MyFront, Panel3 MyFile, Panel3 MySeite, Panel3 MyBlendeUnten,
            Panel3 MyBlendeOben, Panel3 MyBlendeLetzt)
        {
            // Stored first because Position reads FrontType to force mitte on drawer fronts. The
            // method returns true only when no lock is chosen; every other path, including one
            // that places all parts, returns false.
            FrontType = fronttyp;
            //nix ausgebohrt, beenden
            if (LockTypeProperty.CurrentValue == "ohne")
                return true;
            //zu wenig übergeben
            if (MyFront == null)
            {
                // Nothing has been changed yet, so this return leaves the controls and panels as
                // they were.
                MessageBox.Show("Frontbauteil ist != null");
                return false;
            }
            //falsch gedreht?
            if (MyFront.RotationX != Panel3.FrontOrientation.X || MyFront.RotationY != Panel3.FrontOrientation.Y ||
                MyFront.RotationZ != Panel3.FrontOrientation.Z)
            {
                // The rotation is compared component by component with Panel3.FrontOrientation;
                // only a front in exactly that orientation reaches the placement code.
                MessageBox.Show("Das Frontbauteil hat eine untypische Rotation");
                return false;
            }
            // Becomes true only when a double door comes without its second front; then the lock
            // is switched off and the controls are disabled.
            var ok = false;
            //Kastenschloss bei Doppeltür nicht möglich
            if (LockTypeProperty.CurrentValue == "Kastenschloss" && fronttyp == FrontTypen.Drehtür_Doppel)
            {
                // Adds a PartInfo with the message to the side panel's board, sized as the clear
                // height between the last and top panels, the width from the side to the inner
                // face of the lower panel, and depth 150. ok stays false, so the method goes on;
                // the Kastenschloss case has no double-door branch, so at most the cylinder part
                // is placed.
                var MyKorpus = MySeite.Board;
                var p = new graficInterface.Vector3(MySeite.PositionX, MySeite.PositionY,
                    MyBlendeLetzt.PositionZ + MyBlendeLetzt.Thickness);
                MyKorpus.Segments.Add(new PartInfo(
                    "Kastenschlösser können nicht bei Doppeltüren eingefügt werden,\nbitte Drehstangenschloss auswählen",
                    "Kastenschlösser können nicht bei Doppeltüren eingefügt werden,\nbitte Drehstangenschloss auswählen", p,
                    MyBlendeOben.PositionZ - MyBlendeLetzt.PositionZ - MyBlendeLetzt.Thickness,
                    MyBlendeUnten.PositionX - MyBlendeUnten.Thickness - MySeite.PositionX, 150, MyKorpus.Description));
            }

            if (fronttyp == FrontTypen.Drehtür_Doppel && MyFile == null)
            {
                // MyFile is needed later for the knob hand, the blind knob and the striker, so the
                // lock cannot be built without it.
                MessageBox.Show("2. Front für Doppeltür nicht gefunden");
                ok = true;
            }

            if (ok)
            {
                // Switches the lock off in the control without rebuilding OutputParts; unlike
                // RefreshParts this also disables CylinderProperty.
                LockTypeProperty.CurrentValue = "ohne";
                DistanceProperty.IsEnabled = false;
                BlindKnobProperty.IsEnabled = false;
                KnobProperty.IsEnabled = false;
                StrikerColorProperty.IsEnabled = false;
                PositionProperty.IsEnabled = false;
                CylinderProperty.IsEnabled = false;
                return false;
            }

            // Clearances to the neighbouring panels, each left at 0 when that panel is null or not
            // in its expected orientation: SideOrientation for MySeite and MyBlendeUnten,
            // ZeroOrientation for the top and last panels. The expressions treat the front's
            // Height as running along X and its Width along Z.
            float mlinks1 = 0;
            float mre1 = 0;
            float mob1 = 0;
            float munt1 = 0;
            // Gap from the front's PositionX to the side panel's PositionX; with the front at X
            // 100 and the side at X 118 it is 18.
            if (MySeite != null && MySeite.RotationX == Panel3.SideOrientation.X && MySeite.RotationY == Panel3.SideOrientation.Y &&
                MySeite.RotationZ == Panel3.SideOrientation.Z)
                mlinks1 = MySeite.PositionX - MyFront.PositionX;
            // Gap between the front's far X edge, PositionX + Height, and the inner face of
            // MyBlendeUnten, its PositionX - Thickness. Example: front from 0 with Height 500,
            // panel at 510 with Thickness 19 gives 500 - 491 = 9.
            if (MyBlendeUnten != null && MyBlendeUnten.RotationX == Panel3.SideOrientation.X && MyBlendeUnten.RotationY == Panel3.SideOrientation.Y &&
                MyBlendeUnten.RotationZ == Panel3.SideOrientation.Z)
                mre1 = MyFront.PositionX + MyFront.Height -
                       (MyBlendeUnten.PositionX - MyBlendeUnten.Thickness);
            // How far the front's top edge, PositionZ + Width, reaches past the top panel's
            // PositionZ; a front at Z 100 with Width 800 and a top panel at Z 890 gives 10.
            if (MyBlendeOben != null && MyBlendeOben.RotationX == Panel3.ZeroOrientation.X && MyBlendeOben.RotationY == Panel3.ZeroOrientation.Y &&
                MyBlendeOben.RotationZ == Panel3.ZeroOrientation.Z)
                mob1 = MyFront.PositionZ + MyFront.Width - MyBlendeOben.PositionZ;
            // How far the last panel's upper face, PositionZ + Thickness, lies above the front's
            // PositionZ; a last panel at Z 81 with Thickness 19 and a front at Z 90 gives 10.
            if (MyBlendeLetzt != null && MyBlendeLetzt.RotationX == Panel3.ZeroOrientation.X && MyBlendeLetzt.RotationY == Panel3.ZeroOrientation.Y &&
                MyBlendeLetzt.RotationZ == Panel3.ZeroOrientation.Z)
                munt1 = MyBlendeLetzt.PositionZ + MyBlendeLetzt.Thickness - MyFront.PositionZ;

            //mlinki wird in Frontbauteil für Schlossversetzung abgezogen
            float mlinki = 0;
            // Lock centre along the front's Width. With Width 1200 and distance 150: oben gives
            // 1050, mitte 600, unten 150. Drawer fronts always take the mitte case through
            // Position.
            switch (Position)
            {
                case Positionen.oben:
                    mlinki = MyFront.Width - DistanceProperty.Value;
                    break;
                case Positionen.mitte:
                    mlinki = MyFront.Width / 2;
                    break;
                case Positionen.unten:
                    mlinki = DistanceProperty.Value;
                    break;
            }

            //Schließkreis
            if (OutputParts.Contains(CylinderProperty))
            {
                // Whether a cylinder is built follows membership in OutputParts, so it reflects
                // the control values at the last RefreshParts call, not changes made since.
                var path = "Zylinder Wechselkern 001";
                switch (CylinderProperty.CurrentValue)
                {
                    case "Schliesskreis 1":
                        path = "Zylinder Wechselkern 001";
                        break;
                    case "Schliesskreis 2":
                        path = "Zylinder Wechselkern 002";
                        break;
                    case "Schliesskreis 3":
                        path = "Zylinder Wechselkern 003";
                        break;
                    case "Schliesskreis 4":
                        path = "Zylinder Wechselkern 004";
                        break;
                    case "Schliesskreis 5":
                        path = "Zylinder Wechselkern 005";
                        break;
                    case "Schliesskreis 6":
                        path = "Zylinder Wechselkern 006";
                        break;
                    case "Schliesskreis 7":
                        path = "Zylinder Wechselkern 007";
                        break;
                    case "Schliesskreis 8":
                        path = "Zylinder Wechselkern 008";
                        break;
                    case "Schliesskreis 9":
                        path = "Zylinder Wechselkern 009";
                        break;
                    case "Schliesskreis 10":
                        path = "Zylinder Wechselkern 010";
                        break;
                    default:
                        // An unknown circuit text is written back to the control as the first
                        // circuit, and that circuit's part is used.
                        CylinderProperty.CurrentValue = "Schliesskreis 1";
                        path = "Zylinder Wechselkern 001";
                        break;
                }
                // Placed on MyFront at zero position and rotation; the new object is not kept, so
                // any effect comes from the Piece constructor. It runs before the lock-type
                // switch, so it also happens where no lock body follows, such as a box lock on a
                // double door.
                new Piece(MyFront, path, "", "", new graficInterface.Vector3(), new graficInterface.Vector3());
            }

            switch (LockTypeProperty.CurrentValue)
            {
                case "Kastenschloss":
                    #region Kastenschloss

                    // Left door box lock: lock body and drillings on the front, striking angle on
                    // MyBlendeUnten.
                    if (fronttyp == FrontTypen.Drehtür_Links)
                    {
                        //Korpus
                        var my_fl2 = MyFront.Height - (mre1 + 4 + 9 + 25);
                        // The lock centre across the front is measured back from the far X edge:
                        // Height - (mre1 + 4 + 9 + 25). With Height 500 and mre1 9 that is 453.
                        // The Drehstangenschloss branches use 15 in place of 25.
                        foreach (var ISchlossItem1 in LeftCabinetItems)
                        {
                            // Each template item is dispatched on its ItemTyp tag and then cast to
                            // the matching class, so the tag set in each item constructor must
                            // match its class.
                            if (ISchlossItem1.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem1;
                                // The lock body sits at the lock centre on the face at
                                // MyFront.Thickness, turned (0, 180, 180).
                                new Piece(MyFront, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(mlinki, my_fl2, MyFront.Thickness), new graficInterface.Vector3(0, 180, 180));
                            }

                            if (ISchlossItem1.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem1;
                                // Offsets are subtracted for the left door, so the template
                                // drilling at (15.5, 11.5) lands at (mlinki - 15.5, my_fl2 -
                                // 11.5); drillings go on Side.Opposite.
                                new BufferPanel(MyFront, mlinki - item.PosX, my_fl2 - item.PosY, item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Opposite);
                            }

                            if (ISchlossItem1.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem1;
                                // The pocket angle is turned by 180 to go with the subtracted
                                // offsets.
                                new Sprite(MyFront, mlinki - item.xMitte, my_fl2 - item.yMitte, item.Länge,
                                    item.Breite, item.EckRadius, item.Winkel + 180, item.Tiefe, item.Ausräumen, Side.Standard);
                            }

                            // The orientation test repeats the one at entry, which already
                            // returned on a mismatch, so it holds whenever this point is reached.
                            if ((ISchlossItem1.ItemTyp == SchlossItemTyp.ZeichneKreis) && (MyFront.RotationX == Panel3.FrontOrientation.X) && (MyFront.RotationY == Panel3.FrontOrientation.Y) && (MyFront.RotationZ == Panel3.FrontOrientation.Z))
                            {
                                var item = (Item_ZeichneKreis)ISchlossItem1;
                                // The circle is given by its bounding box: start at the centre
                                // minus half the diameter in both axes, size diameter by diameter,
                                // swept from 0 to 360, with the across coordinate first. The
                                // measure point marks the centre.
                                MyFront.annotations.Lines.Add(new DrawingPanel.Linie(MyFront, my_fl2 - item.PosY - item.Durchmesser / 2,
                                    mlinki - item.PosX - item.Durchmesser / 2,
                                    item.Durchmesser, item.Durchmesser, 0, 360));
                                MyFront.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(my_fl2 - item.PosY,
                                    mlinki - item.PosX));
                            }
                        }

                        //Winkel Aufnahme an der Seite 
                        var my_fw2 = MyFront.PositionZ - MyBlendeUnten.PositionZ + mlinki;
                        // Striking angle on MyBlendeUnten: its along-coordinate is the front's Z
                        // offset from that panel plus mlinki, and its depth coordinate is the
                        // front's back face, PositionY + Thickness, relative to the panel's Y.
                        var my_hw2 = MyFront.PositionY + MyFront.Thickness - MyBlendeUnten.PositionY;
                        foreach (var ISchlossItem2 in AngleBracketItems)
                        {
                            if (ISchlossItem2.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem2;
                                // Mounted on the panel's Thickness face turned (0, 180, 0); its
                                // drillings add the offsets and use Side.Opposite.
                                new Piece(MyBlendeUnten, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(my_fw2, my_hw2, MyBlendeUnten.Thickness), new graficInterface.Vector3(0, 180, 0));
                            }

                            if (ISchlossItem2.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem2;
                                new BufferPanel(MyBlendeUnten, my_fw2 + item.PosX, my_hw2 + item.PosY, item.Tiefe,
                                    item.Durchmesser, 1, 0, 0, Side.Opposite);
                            }

                            if (ISchlossItem2.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem2;
                                new Sprite(MyBlendeUnten, my_fw2 + item.xMitte, my_hw2 + item.yMitte, item.Länge,
                                    item.Breite, item.EckRadius, item.Winkel + 180, item.Tiefe, item.Ausräumen, Side.Standard);
                            }
                        }
                    }

                    // Right door box lock: the mirror of the left branch, with the angle on
                    // MySeite instead of MyBlendeUnten.
                    if (fronttyp == FrontTypen.Drehtür_Rechts)
                    {
                        // Measured from the near X edge: mlinks1 + 38, so a side gap of 18 gives
                        // 56. Offsets are added and the body turned (0, 180, 0), mirroring the
                        // left door.
                        var my_fl3 = mlinks1 + 4 + 9 + 25;
                        foreach (var ISchlossItem3 in RightCabinetItems)
                        {
                            if (ISchlossItem3.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem3;
                                new Piece(MyFront, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(mlinki, my_fl3, MyFront.Thickness), new graficInterface.Vector3(0,180, 0));
                            }

                            if (ISchlossItem3.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem3;
                                new BufferPanel(MyFront, mlinki + item.PosX,
                                                my_fl3 + item.PosY, item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Opposite);
                            }

                            if (ISchlossItem3.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem3;
                                new Sprite(MyFront, mlinki + item.xMitte,my_fl3 + item.yMitte, item.Länge, item.Breite, item.EckRadius, item.Winkel, item.Tiefe, item.Ausräumen, Side.Standard);
                            }

                            if ((ISchlossItem3.ItemTyp == SchlossItemTyp.ZeichneKreis) && (MyFront.RotationX == Panel3.FrontOrientation.X) && (MyFront.RotationY == Panel3.FrontOrientation.Y) && (MyFront.RotationZ == Panel3.FrontOrientation.Z))
                            {
                                var item = (Item_ZeichneKreis) ISchlossItem3;
                                // The circle subtracts PosX and PosY while the drillings add them;
                                // every circle template sits at (0, 0), so both give the same
                                // point.
                                MyFront.annotations.Lines.Add(new DrawingPanel.Linie(MyFront, my_fl3 - item.PosY - item.Durchmesser / 2, mlinki - item.PosX - item.Durchmesser / 2,
                                    item.Durchmesser, item.Durchmesser, 0, 360));
                                MyFront.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(my_fl3 - item.PosY, mlinki - item.PosX));
                            }
                        }

                        // For the right door the angle goes on MySeite at its zero face with no
                        // rotation, its drillings on Side.Standard and the pocket angle unchanged.
                        var my_fw3 = MyFront.PositionZ - MySeite.PositionZ + mlinki;
                        var my_hw3 = MyFront.PositionY + MyFront.Thickness - MySeite.PositionY;
                        foreach (var ISchlossItem4 in AngleBracketItems)
                        {
                            if (ISchlossItem4.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem4;
                                new Piece(MySeite, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(my_fw3, my_hw3, 0), new graficInterface.Vector3(0, 0, 0));
                            }

                            if (ISchlossItem4.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem4;
                                new BufferPanel(MySeite, my_fw3 + item.PosX, my_hw3 + item.PosY, item.Tiefe,
                                    item.Durchmesser, 1, 0, 0, Side.Standard);
                            }

                            if (ISchlossItem4.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem4;
                                new Sprite(MySeite, my_fw3 + item.xMitte, my_hw3 + item.yMitte, item.Länge,
                                    item.Breite, item.EckRadius, item.Winkel, item.Tiefe, item.Ausräumen, Side.Standard);
                            }
                        }
                    }

                    // Drawer front with the lock at the top: lock body on the front and striking
                    // angle on MyBlendeOben.
                    if (fronttyp == FrontTypen.Blende_SchlossOben)
                    {
                        // A null or hidden top panel, or one whose PositionY lies more than 2.1
                        // beyond the front's back face, only adds a warning PartInfo covering the
                        // whole front. The lock is still placed on the front, and the angle only
                        // when MyBlendeOben is not null.
                        if (MyBlendeOben == null || MyBlendeOben.IsHidden || MyBlendeOben.PositionY > MyFront.PositionY + MyFront.Thickness + 2.1f)
                            MyFront.Board.Segments.Add(new PartInfo("Fehler Schließwinkel-Anbindung?",
                            "Schubladenschloß-Schließwinkel, kein passendes Bauteil zur Anbindung gefunden! Es ist keins vorhanden oder es springt zu weit nach hinten!", new graficInterface.Vector3(MyFront.PositionX, MyFront.PositionY, MyFront.PositionZ),
                            MyFront.Width, MyFront.Height, MyFront.Thickness, MyFront.Board.Description));

                        // Lock centre for the drawer front: halfway along Height and mob1 + 38
                        // short of the top edge. Height 400, Width 200 and mob1 0 give (162, 200).
                        var my14 = MyFront.Height / 2;
                        var my_fl4 = MyFront.Width - (mob1 + 4 + 9 + 25);
                        foreach (var ISchlossItem5 in DrawerItems)
                        {
                            if (ISchlossItem5.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem5;
                                var Kaufteil = new Piece(MyFront, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(my_fl4, my14, MyFront.Thickness), new graficInterface.Vector3(0, 180, 90));

                                // Registers a collision box of 20 by 4 by 26.5 named
                                // "Ladenschloss" for the bought part on the front's board, in
                                // global coordinates: X by half the Height, Y 5 beyond the back
                                // face, Z by my_fl4 + 10.5.
                                MyFront.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, Kaufteil, "Ladenschloss", new graficInterface.Vector3(MyFront.PositionX + my14, MyFront.PositionY + MyFront.Thickness + 5, MyFront.PositionZ + my_fl4 + 10.5f), new graficInterface.Vector3(20, 4, 26.5f)));
                            }

                            if (ISchlossItem5.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem5;
                                // Offsets are subtracted as on the left door; with the exchanged
                                // template offsets a drilling at (11.5, 15.5) lands at (my_fl4 -
                                // 11.5, my14 - 15.5).
                                new BufferPanel(MyFront, my_fl4 - item.PosX, my14 - item.PosY, item.Tiefe,
                                    item.Durchmesser, 1, 0, 0, Side.Opposite);
                            }

                            if (ISchlossItem5.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem5;
                                new Sprite(MyFront, my_fl4 - item.xMitte, my14 - item.yMitte, item.Länge,
                                    item.Breite, item.EckRadius, item.Winkel + 180, item.Tiefe, item.Ausräumen, Side.Standard);
                            }

                            if ((ISchlossItem5.ItemTyp == SchlossItemTyp.ZeichneKreis) && (MyFront.RotationX == Panel3.FrontOrientation.X) && (MyFront.RotationY == Panel3.FrontOrientation.Y) && (MyFront.RotationZ == Panel3.FrontOrientation.Z))
                            {
                                var item = (Item_ZeichneKreis)ISchlossItem5;
                                MyFront.annotations.Lines.Add(new DrawingPanel.Linie(MyFront, my14 - item.PosY - item.Durchmesser / 2,
                                    my_fl4 - item.PosX - item.Durchmesser / 2,
                                    item.Durchmesser, item.Durchmesser, 0, 360));
                                MyFront.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(my14 - item.PosY,
                                    my_fl4 - item.PosX));
                            }
                        }

                        if (MyBlendeOben != null)
                        {
                            // The angle's along-coordinate is the front's X offset from the top
                            // panel plus half the front Height, the same line as my14; its depth
                            // coordinate is taken from the front's back face.
                            var my_fw4 = MyFront.PositionX - MyBlendeOben.PositionX + MyFront.Height / 2;
                            var my_hw4 = MyFront.PositionY + MyFront.Thickness - MyBlendeOben.PositionY;
                            foreach (var ISchlossItem6 in AngleBracketItems)
                            {
                                if (ISchlossItem6.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                                {
                                    var item = (Item_Stk_Kaufteil)ISchlossItem6;
                                    new Piece(MyBlendeOben, item.KatalogWert, item.FileName, item.Textur,
                                        new graficInterface.Vector3(my_fw4, my_hw4, 0), new graficInterface.Vector3(0, 0, 0));
                                }

                                if (ISchlossItem6.ItemTyp == SchlossItemTyp.VertiBohr)
                                {
                                    var item = (Item_VertiBohr)ISchlossItem6;
                                    new BufferPanel(MyBlendeOben, my_fw4 + item.PosX, my_hw4 + item.PosY,
                                        item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Standard);
                                }

                                if (ISchlossItem6.ItemTyp == SchlossItemTyp.Tasche)
                                {
                                    var item = (Item_Tasche)ISchlossItem6;
                                    new Sprite(MyBlendeOben, my_fw4 + item.xMitte, my_hw4 + item.yMitte,
                                        item.Länge, item.Breite, item.EckRadius, item.Winkel + 180,
                                        item.Tiefe, item.Ausräumen, Side.Standard);
                                }
                            }
                        }
                    }

                    #endregion

                    break;
                // Espagnolette lock: knob part, optional blind knob, lock body, upper and lower
                // rods with bolts, hooks and guides, and a striking angle or a striker.
                case "Drehstangenschloss":
                    #region Drehstangenschloss

                    //Zylindereinsatz
                    var dp = "Zylindereinsatz S24";
                    // dp is the knob part name and drehknopfartikelnr its file, both starting as
                    // the plain cylinder insert; the colour stays "silber" in every case.
                    var drehknopfartikelnr = "DSZYLEINSATZ";
                    var drehknopfcolor = "silber";
                    switch (KnobProperty.CurrentValue)
                    {
                        case "Mini Metall mit Zylinder":
                            // Knobs with a cylinder come in two hands: links for a left door or
                            // for the double-door leaf with the lower PositionX, rechts otherwise.
                            // MyFile is not null here for double doors, since that case returned
                            // earlier.
                            if (fronttyp == FrontTypen.Drehtür_Links ||
                                (fronttyp == FrontTypen.Drehtür_Doppel && MyFront.PositionX < MyFile.PositionX))
                            {
                                dp = "Drehknopf 4310 Links";
                                drehknopfartikelnr = "ZDK4310";
                                break;
                            }

                            dp = "Drehknopf 4310 Rechts";
                            drehknopfartikelnr = "ZDK4310";
                            break;
                        case "Mini Metall ohne Zylinder":
                            dp = "Drehknopf 4315 ohne Zylinder";
                            drehknopfartikelnr = "DK4315";
                            break;
                        case "Classic mit Zylinder":
                            if (fronttyp == FrontTypen.Drehtür_Links ||
                                (fronttyp == FrontTypen.Drehtür_Doppel && MyFront.PositionX < MyFile.PositionX))
                            {
                                dp = "Drehknopf Classic Links";
                                drehknopfartikelnr = "ZDKCLASSIC";
                                break;
                            }

                            dp = "Drehknopf Classic Rechts";
                            drehknopfartikelnr = "ZDKCLASSIC";
                            break;
                        case "Classic ohne Zylinder":
                            dp = "Drehknopf Classic ohne Zylinder";
                            drehknopfartikelnr = "DKCLASSIC";
                            break;
                        case "nur Zylinder":
                            dp = "Zylindereinsatz S24";
                            drehknopfartikelnr = "DSZYLEINSATZ";
                            break;
                        default:
                            // Writes the last option, "nur Zylinder", back to the control;
                            // OutputParts is not refreshed, so the cylinder decision already taken
                            // stands.
                            KnobProperty.CurrentValue = KnobOptions[KnobOptions.Length - 1];
                            dp = "Zylindereinsatz S24";
                            drehknopfartikelnr = "DSZYLEINSATZ";
                            break;
                    }

                    // Rebuilt on every call so earlier choices do not pile up; only the
                    // double-door branches read it.
                    BlindKnobItems.Clear();
                    if (BlindKnobProperty.CurrentValue == "ja")
                    {
                        // Classic knobs get a blind knob with two drillings at ±8 on Y, each of
                        // depth 24 and diameter 5; other knobs get one central drilling of depth
                        // 24 and diameter 20 with a pocket of corner radius 12.
                        if (KnobProperty.CurrentValue.Contains("Classic"))
                        {
                            BlindKnobItems.Add(new Item_Stk_Kaufteil("Blindknopf Classic", "BKCLASSIC", "silber"));
                            BlindKnobItems.Add(new Item_VertiBohr(0, 8, 24, 5));
                            BlindKnobItems.Add(new Item_VertiBohr(0, -8, 24, 5));
                        }
                        else
                        {
                            BlindKnobItems.Add(new Item_Stk_Kaufteil("Blindknopf 4318", "BK4318", "silber"));
                            BlindKnobItems.Add(new Item_VertiBohr(0, 0, 24, 20));
                            BlindKnobItems.Add(new Item_Tasche(0, 0, 0, 0, 12, 0, 25, true));
                        }
                    }

                    // Left single door: lock body and knob on the front, rods up and down as far
                    // as the top and last panels exist, and the angle on MyBlendeUnten.
                    if (fronttyp == FrontTypen.Drehtür_Links)
                    {
                        // Lock line across the front, measured from the far X edge: Height - (mre1
                        // + 4 + 9 + 15). Height 500 and mre1 9 give 463.
                        var d_MassL = MyFront.Height - (mre1 + 4 + 9 + 15);

                        //Korpus
                        foreach (var ISchlossItem7 in LeftRotaryBarItems)
                        {
                            if (ISchlossItem7.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem7;
                                new Piece(MyFront, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(mlinki, d_MassL, MyFront.Thickness), new graficInterface.Vector3(0, 180, 180));
                            }

                            if (ISchlossItem7.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem7;
                                new BufferPanel(MyFront, mlinki - item.PosX, d_MassL - item.PosY, item.Tiefe,
                                    item.Durchmesser, 1, 0, 0, Side.Opposite);
                            }

                            if (ISchlossItem7.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem7;
                                new Sprite(MyFront, mlinki - item.xMitte, d_MassL - item.yMitte, item.Länge,
                                    item.Breite, item.EckRadius, item.Winkel + 180, item.Tiefe, item.Ausräumen, Side.Standard);
                            }

                            if ((ISchlossItem7.ItemTyp == SchlossItemTyp.ZeichneKreis) && (MyFront.RotationX == Panel3.FrontOrientation.X) && (MyFront.RotationY == Panel3.FrontOrientation.Y) && (MyFront.RotationZ == Panel3.FrontOrientation.Z))
                            {
                                var item = (Item_ZeichneKreis)ISchlossItem7;
                                MyFront.annotations.Lines.Add(new DrawingPanel.Linie(MyFront, d_MassL - item.PosY - item.Durchmesser / 2,
                                    mlinki - item.PosX - item.Durchmesser / 2,
                                    item.Durchmesser, item.Durchmesser, 0, 360));
                                MyFront.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(d_MassL - item.PosY,
                                    mlinki - item.PosX));
                            }
                        }

                        // The knob sits on the outer face, depth 0, at the lock centre with no
                        // rotation, while the lock body sits on the Thickness face.
                        new Piece(MyFront, dp, drehknopfartikelnr, drehknopfcolor,
                            new graficInterface.Vector3(mlinki, d_MassL, 0), new graficInterface.Vector3());

                        // Rod lengths: each rod keeps 19 from the lock centre and 9 from its panel
                        // clearance. With Width 2000, mlinki 1000, mob1 10 and munt1 20 the upper
                        // rod runs 962 from 1019 to 1981 and the lower 952 from 29 to 981.
                        var dl1 = mlinki - munt1 - 28;
                        var dl1a = MyFront.Width - mlinki - mob1 - 28;

                        //Drehstange oben
                        if (MyBlendeOben != null)
                        {
                            // Upper rod, only when a top panel exists: length dl1a with
                            // cross-section RodOutline, placed 7 deeper than the front's Thickness
                            // face.
                            new Piece(MyFront, "Drehstange 6mm", "silber",
                                new graficInterface.Vector3(mlinki + 19, d_MassL, MyFront.Thickness + 7),
                                new graficInterface.Vector3(),
                                dl1a, RodOutline,
                                0, 0, 0, 0);
                            // The bolt's X is the front's lock line translated into the top
                            // panel's X, and its depth is 19.5 beyond the front's back face. Its
                            // drilling is offset by 8.5 in both coordinates and passes 3, 3, 2,
                            // 17, 0 where the template drillings pass Tiefe, Durchmesser, 1, 0, 0.
                            var my_fw1 = MyFront.PositionX + d_MassL - MyBlendeOben.PositionX;
                            var hw_fw1 = MyFront.PositionY + MyFront.Thickness -
                                         MyBlendeOben.PositionY + 19.5f;
                            new Piece(MyBlendeOben, "Drehstangen Bolzen", "DSBOLZEN",
                                "silber", new graficInterface.Vector3(my_fw1, hw_fw1, 0),
                                new graficInterface.Vector3());
                            new BufferPanel(MyBlendeOben, my_fw1 - 8.5f,
                                hw_fw1 + 8.5f, 3, 3, 2, 17, 0, Side.Standard);
                            //Hacken am Korpus
                            var dl1b = MyFront.Width - mob1 - 24;
                            // Upper hook at Width - mob1 - 24, 15 before the rod's upper end; with
                            // the example numbers it is at 1966. Its drilling sits 8 off the lock
                            // line.
                            new Piece(MyFront, "Drehstangen Hacken links", "DSHACKENLI", "silber",
                                new graficInterface.Vector3(dl1b, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                            new BufferPanel(MyFront, dl1b, d_MassL - 8,
                                3, 3, 2, 16, 90, Side.Opposite);
                            // With dl1a 962 the count is 962 / 700 truncated to 1, delta is 962 /
                            // 2 = 481, and the guide lands at 1019 + 481 = 1500. With no guides
                            // delta is set to 0 and the loop does not run.
                            var AnzahlStangenFührungen = (int)(dl1a / FührungsAbstand);
                            var delta = AnzahlStangenFührungen > 0? dl1a / (AnzahlStangenFührungen + 1) : 0;
                            var x = mlinki + 19;
                            for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                            {
                                x = x + delta;
                                new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                    "silber",
                                    new graficInterface.Vector3(x, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                new BufferPanel(MyFront, x, d_MassL - 8, 3, 3, 2,
                                    16, 90, Side.Opposite);
                            }
                        }

                        //Drehstange unten
                        if (MyBlendeLetzt != null)
                        {
                            // Lower rod, only when a last panel exists, starting at munt1 + 9 with
                            // length dl1.
                            new Piece(MyFront, "Drehstange 6mm", "silber",
                                new graficInterface.Vector3(munt1 + 9, d_MassL, MyFront.Thickness + 7),
                                new graficInterface.Vector3(),
                                dl1, RodOutline,
                                0, 0, 0, 0);
                            var my_fu1 = MyFront.PositionX + d_MassL - MyBlendeLetzt.PositionX;
                            var hw_fu1 = MyFront.PositionY + MyFront.Thickness -
                                         MyBlendeLetzt.PositionY + 19.5f;
                            // The lower bolt goes on the last panel's Thickness face, turned (0,
                            // 180, 0), with its drilling on Side.Opposite, the opposite of the
                            // upper bolt.
                            new Piece(MyBlendeLetzt, "Drehstangen Bolzen", "DSBOLZEN",
                                "silber", new graficInterface.Vector3(my_fu1, hw_fu1, MyBlendeLetzt.Thickness),
                                new graficInterface.Vector3(0, 180, 0));
                            new BufferPanel(MyBlendeLetzt, my_fu1 - 8.5f,
                                hw_fu1 + 8.5f, 3, 3, 2, 17, 0, Side.Opposite);
                            //Hacken am Korpus
                            var dl1c = munt1 + 24;
                            // Lower hook at munt1 + 24, 15 past the rod's start; the upper and
                            // lower hooks are the links and rechts parts, turned (180, 0, 180) and
                            // (180, 0, 0).
                            new Piece(MyFront, "Drehstangen Hacken rechts", "DSHACKENRE", "silber",
                                new graficInterface.Vector3(dl1c, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 0));
                            new BufferPanel(MyFront, dl1c, d_MassL - 8,
                                3, 3, 2, 16, 90, Side.Opposite);
                            // Same spacing rule as the upper rod: with dl1 952 one guide lands at
                            // munt1 + 9 + 476.
                            var AnzahlStangenFührungen = (int)(dl1 / FührungsAbstand);
                            var delta = AnzahlStangenFührungen > 0 ? dl1 / (AnzahlStangenFührungen + 1) : 0;
                            var x = munt1 + 9;
                            for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                            {
                                x = x + delta;
                                new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                    "silber",
                                    new graficInterface.Vector3(x, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                new BufferPanel(MyFront, x, d_MassL - 8, 3, 3, 2,
                                    16, 90, Side.Opposite);
                            }
                        }

                        // The striking angle is placed on MyBlendeUnten exactly as in the
                        // left-door box lock branch.
                        var my_fw = MyFront.PositionZ - MyBlendeUnten.PositionZ + mlinki;
                        var my_hw = MyFront.PositionY + MyFront.Thickness - MyBlendeUnten.PositionY;
                        foreach (var ISchlossItem8 in AngleBracketItems)
                        {
                            if (ISchlossItem8.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem8;
                                new Piece(MyBlendeUnten, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(my_fw, my_hw, MyBlendeUnten.Thickness), new graficInterface.Vector3(0, 180, 0));
                            }

                            if (ISchlossItem8.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem8;
                                new BufferPanel(MyBlendeUnten, my_fw + item.PosX, my_hw + item.PosY, item.Tiefe,
                                    item.Durchmesser, 1, 0, 0, Side.Opposite);
                            }

                            if (ISchlossItem8.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem8;
                                new Sprite(MyBlendeUnten, my_fw + item.xMitte, my_hw + item.yMitte, item.Länge,
                                    item.Breite, item.EckRadius, item.Winkel + 180, item.Tiefe, item.Ausräumen, Side.Standard);
                            }
                        }
                    }

                    // Right single door: the same parts as the left door, with the offsets added
                    // and the hook hands swapped.
                    if (fronttyp == FrontTypen.Drehtür_Rechts)
                    {
                        // Lock line measured from the near X edge: mlinks1 + 4 + 9 + 15, so a side
                        // gap of 18 gives 46; the variable keeps the name d_MassL.
                        var d_MassL = mlinks1 + 4 + 9 + 15;
                        //Korpus
                        foreach (var ISchlossItem13 in RightRotaryBarItems)
                        {
                            if (ISchlossItem13.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                            {
                                var item = (Item_Stk_Kaufteil)ISchlossItem13;
                                new Piece(MyFront, item.KatalogWert, item.FileName, item.Textur,
                                    new graficInterface.Vector3(mlinki, d_MassL, MyFront.Thickness), new graficInterface.Vector3(0, 180, 0));
                            }

                            if (ISchlossItem13.ItemTyp == SchlossItemTyp.VertiBohr)
                            {
                                var item = (Item_VertiBohr)ISchlossItem13;
                                new BufferPanel(MyFront, mlinki + item.PosX, d_MassL + item.PosY, item.Tiefe,
                                    item.Durchmesser, 1, 0, 0, Side.Opposite);
                            }

                            if (ISchlossItem13.ItemTyp == SchlossItemTyp.Tasche)
                            {
                                var item = (Item_Tasche)ISchlossItem13;
                                new Sprite(MyFront, mlinki + item.xMitte, d_MassL + item.yMitte, item.Länge,
                                    item.Breite, item.EckRadius, item.Winkel, item.Tiefe, item.Ausräumen, Side.Standard);
                            }

                            if ((ISchlossItem13.ItemTyp == SchlossItemTyp.ZeichneKreis) && (MyFront.RotationX == Panel3.FrontOrientation.X) && (MyFront.RotationY == Panel3.FrontOrientation.Y) && (MyFront.RotationZ == Panel3.FrontOrientation.Z))
                            {
                                var item = (Item_ZeichneKreis)ISchlossItem13;
                                MyFront.annotations.Lines.Add(new DrawingPanel.Linie(MyFront, d_MassL - item.PosY - item.Durchmesser / 2,
                                    mlinki - item.PosX - item.Durchmesser / 2,
                                    item.Durchmesser, item.Durchmesser, 0, 360));
                                MyFront.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(d_MassL - item.PosY,
                                    mlinki - item.PosX));
                            }
                        }

                        new Piece(MyFront, dp, drehknopfartikelnr, drehknopfcolor,
                            new graficInterface.Vector3(mlinki, d_MassL, 0), new graficInterface.Vector3());

                        // Rod lengths follow the same formulas as on the left door, since they
                        // depend only on mlinki and the top and last clearances.
                        var dl1 = mlinki - munt1 - 28;
                        var dl1a = MyFront.Width - mlinki - mob1 - 28;

                        //Drehstange oben
                        if (MyBlendeOben != null)
                        {
                            new Piece(MyFront, "Drehstange 6mm", "silber",
                                new graficInterface.Vector3(mlinki + 19, d_MassL, MyFront.Thickness + 7),
                                new graficInterface.Vector3(),
                                dl1a, RodOutline,
                                0, 0, 0, 0);
                            var my_fw = MyFront.PositionX + d_MassL - MyBlendeOben.PositionX;
                            var hw_fw = MyFront.PositionY + MyFront.Thickness -
                                        MyBlendeOben.PositionY + 19.5f;
                            new Piece(MyBlendeOben, "Drehstangen Bolzen", "DSBOLZEN","silber",
                                new graficInterface.Vector3(my_fw, hw_fw, 0),
                                new graficInterface.Vector3());
                            new BufferPanel(MyBlendeOben, my_fw - 8.5f, hw_fw + 8.5f, 3, 3, 2, 17, 0, Side.Standard);
                            //Hacken am Korpus, 24 ist der Versatz des Hackens zur Stange
                            var dl1b = MyFront.Width - mob1 - 24;
                            // The hook hands are swapped relative to the left door: rechts at the
                            // top, links at the bottom.
                            new Piece(MyFront, "Drehstangen Hacken rechts", "DSHACKENRE",
                                "silber",
                                new graficInterface.Vector3(dl1b, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                            new BufferPanel(MyFront, dl1b, d_MassL - 8,
                                3, 3, 2, 16, 90, Side.Opposite);
                            var AnzahlStangenFührungen = (int)(dl1a / FührungsAbstand);
                            var delta = AnzahlStangenFührungen > 0 ? dl1a / (AnzahlStangenFührungen + 1) : 0;
                            var x = mlinki + 19;
                            for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                            {
                                x = x + delta;
                                new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                    "silber",
                                    new graficInterface.Vector3(x, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                new BufferPanel(MyFront, x, d_MassL - 8, 3, 3,
                                    2, 16, 90, Side.Opposite);
                            }
                        }

                        //Drehstange unten
                        if (MyBlendeLetzt != null)
                        {
                            new Piece(MyFront, "Drehstange 6mm", "silber",
                                new graficInterface.Vector3(munt1 + 9, d_MassL, MyFront.Thickness + 7),
                                new graficInterface.Vector3(),
                                dl1, RodOutline,
                                0, 0, 0, 0);
                            var my_fu = MyFront.PositionX + d_MassL - MyBlendeLetzt.PositionX;
                            var hw_fu = MyFront.PositionY + MyFront.Thickness -
                                        MyBlendeLetzt.PositionY + 19.5f;
                            new Piece(MyBlendeLetzt, "Drehstangen Bolzen", "DSBOLZEN", "silber",
                                new graficInterface.Vector3(my_fu, hw_fu, MyBlendeLetzt.Thickness),
                                new graficInterface.Vector3(0, 180, 0));
                            new BufferPanel(MyBlendeLetzt, my_fu - 8.5f, hw_fu + 8.5f, 3, 3, 2, 17, 0, Side.Opposite);
                            //Hacken am Korpus
                            var dl1c = munt1 + 24;
                            new Piece(MyFront, "Drehstangen Hacken links", "DSHACKENLI",
                                "silber",
                                new graficInterface.Vector3(dl1c, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 0));
                            new BufferPanel(MyFront, dl1c, d_MassL - 8,
                                3, 3, 2, 16, 90, Side.Opposite);
                            var AnzahlStangenFührungen = (int)(dl1 / FührungsAbstand);
                            var delta = AnzahlStangenFührungen > 0 ? dl1 / (AnzahlStangenFührungen + 1) : 0;
                            var x = munt1 + 9;
                            for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                            {
                                x = x + delta;
                                new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                    "silber",
                                    new graficInterface.Vector3(x, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                new BufferPanel(MyFront, x, d_MassL - 8, 3, 3,
                                    2, 16, 90, Side.Opposite);
                            }
                        }

                        // The angle goes on MySeite at its zero face with no rotation, as in the
                        // right-door box lock branch; here the dispatch is written as a switch on
                        // ItemTyp.
                        var my_fw1 = MyFront.PositionZ - MySeite.PositionZ + mlinki;
                        var my_hw1 = MyFront.PositionY + MyFront.Thickness - MySeite.PositionY;
                        foreach (var ISchlossItem14 in AngleBracketItems)
                        {
                            switch (ISchlossItem14.ItemTyp)
                            {
                                case SchlossItemTyp.Stk_Kaufteil:
                                {
                                    var item = (Item_Stk_Kaufteil)ISchlossItem14;
                                    new Piece(MySeite, item.KatalogWert, item.FileName, item.Textur,
                                        new graficInterface.Vector3(my_fw1, my_hw1, 0), new graficInterface.Vector3(0, 0, 0));
                                    break;
                                }
                                case SchlossItemTyp.VertiBohr:
                                {
                                    var item = (Item_VertiBohr)ISchlossItem14;
                                    new BufferPanel(MySeite, my_fw1 + item.PosX, my_hw1 + item.PosY,
                                        item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Standard);
                                    break;
                                }
                                case SchlossItemTyp.Tasche:
                                {
                                    var item = (Item_Tasche)ISchlossItem14;
                                    new Sprite(MySeite, my_fw1 + item.xMitte, my_hw1 + item.yMitte,
                                        item.Länge, item.Breite, item.EckRadius, item.Winkel,
                                        item.Tiefe, item.Ausräumen, Side.Standard);
                                    break;
                                }
                            }
                        }
                    }

                    // Double door: the lock body, knob and rods go on MyFront, while the blind
                    // knob and the striker go on MyFile.
                    if (fronttyp == FrontTypen.Drehtür_Doppel)
                    {
                        // StrLi = Schlagleiste für Tür links; frtauf = Datei der Schlagleiste
                        var StrLi = "Schlagleiste 5mm hellgrau";
                        var frtauf = "Schlagleiste_hellgrau";
                        // Each colour constant selects a striker part and file: beige maps to the
                        // braun part, ockerbraun to mittelbraun. An unknown text falls back to
                        // hellgrau and is written back to the control.
                        switch (StrikerColorProperty.CurrentValue)
                        {
                            case txtHellgrau:
                                StrLi = "Schlagleiste 5mm hellgrau";
                                frtauf = "Schlagleiste_hellgrau";
                                break;
                            case txtWeiss:
                                StrLi = "Schlagleiste 5mm weiss";
                                frtauf = "Schlagleiste_weiss";
                                break;
                            case txtBeige:
                                StrLi = "Schlagleiste 5mm braun";
                                frtauf = "Schlagleiste_braun";
                                break;
                            case txtSchwarz:
                                StrLi = "Schlagleiste 5mm schwarzbraun";
                                frtauf = "Schlagleiste_schwarzbraun";
                                break;
                            case txtBraun:
                                StrLi = "Schlagleiste 5mm mittelbraun";
                                frtauf = "Schlagleiste_mittelbraun";
                                break;
                            default:
                                StrikerColorProperty.CurrentValue = txtHellgrau;
                                StrLi = "Schlagleiste 5mm hellgrau";
                                frtauf = "Schlagleiste_hellgrau";
                                break;
                        }

                        // The leaf with the greater PositionX takes the right-leaf layout: lock
                        // line fixed at 41 from its near edge, blind knob on MyFile at 41 from
                        // MyFile's far edge. The else branch mirrors both positions.
                        if (MyFront.PositionX > MyFile.PositionX)
                        {
                            // d_MassL = Drehtischachse links, d_MassR Drehtischachse rechts         
                            float d_MassL = 41;
                            // With MyFile.Height 600 the blind knob line is at 559.
                            var d_MassR = MyFile.Height - 41;
                            foreach (var ISchlossItem17 in DoubleDoorRightItems)
                            {
                                if (ISchlossItem17.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                                {
                                    var item = (Item_Stk_Kaufteil)ISchlossItem17;
                                    new Piece(MyFront, item.KatalogWert, item.FileName, item.Textur,
                                        new graficInterface.Vector3(mlinki, d_MassL, MyFront.Thickness),
                                        new graficInterface.Vector3(0, 180, 0));
                                }

                                if (ISchlossItem17.ItemTyp == SchlossItemTyp.VertiBohr)
                                {
                                    var item = (Item_VertiBohr)ISchlossItem17;
                                    new BufferPanel(MyFront, mlinki + item.PosX,
                                        d_MassL + item.PosY, item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Opposite);
                                }

                                if (ISchlossItem17.ItemTyp == SchlossItemTyp.Tasche)
                                {
                                    var item = (Item_Tasche)ISchlossItem17;
                                    new Sprite(MyFront, mlinki + item.xMitte, d_MassL + item.yMitte,
                                        item.Länge, item.Breite, item.EckRadius, item.Winkel, item.Tiefe,
                                        item.Ausräumen, Side.Standard);
                                }

                                if ((ISchlossItem17.ItemTyp == SchlossItemTyp.ZeichneKreis) && (MyFront.RotationX == Panel3.FrontOrientation.X) && (MyFront.RotationY == Panel3.FrontOrientation.Y) && (MyFront.RotationZ == Panel3.FrontOrientation.Z))
                                {
                                    var item = (Item_ZeichneKreis)ISchlossItem17;
                                    MyFront.annotations.Lines.Add(new DrawingPanel.Linie(MyFront, d_MassL - item.PosY - item.Durchmesser / 2,
                                        mlinki - item.PosX - item.Durchmesser / 2,
                                        item.Durchmesser, item.Durchmesser, 0, 360));
                                    MyFront.annotations.MeasurePoints.Add(new DrawingPanel.MessPunkt(d_MassL - item.PosY,
                                        mlinki - item.PosX));
                                }
                            }

                            new Piece(MyFront, dp, drehknopfartikelnr, drehknopfcolor,
                                new graficInterface.Vector3(mlinki, d_MassL, 0), new graficInterface.Vector3());

                            // Uses this front's mlinki for the position on MyFile; BlindKnobItems
                            // is empty when the blind knob is "nein", so the loop adds nothing
                            // then.
                            foreach (var ISchlossItem18 in BlindKnobItems)
                            {
                                if (ISchlossItem18.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                                {
                                    var item = (Item_Stk_Kaufteil)ISchlossItem18;
                                    new Piece(MyFile, item.KatalogWert, item.FileName, item.Textur,
                                        new graficInterface.Vector3(mlinki, d_MassR, 0), new graficInterface.Vector3(0, 0, 0));
                                }

                                if (ISchlossItem18.ItemTyp == SchlossItemTyp.VertiBohr)
                                {
                                    var item = (Item_VertiBohr)ISchlossItem18;
                                    new BufferPanel(MyFile, mlinki + item.PosX,
                                        d_MassR + item.PosY, item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Opposite);
                                }

                                if (ISchlossItem18.ItemTyp == SchlossItemTyp.Tasche)
                                {
                                    var item = (Item_Tasche)ISchlossItem18;
                                    new Sprite(MyFile, mlinki + item.xMitte, d_MassR + item.yMitte,
                                        item.Länge, item.Breite, item.EckRadius, item.Winkel, item.Tiefe,
                                        item.Ausräumen, Side.Standard);
                                }
                            }

                            // Same rod lengths as on single doors, from this front's mlinki, mob1
                            // and munt1.
                            var my21 = mlinki - munt1 - 28;
                            var my21a = MyFront.Width - mlinki - mob1 - 28;
                            if (MyBlendeOben != null)
                            {
                                new Piece(MyFront, "Drehstange 6mm", "silber",
                                    new graficInterface.Vector3(mlinki + 19, d_MassL, MyFront.Thickness + 7),
                                    new graficInterface.Vector3(),
                                    my21a, RodOutline,
                                    0, 0, 0, 0);
                                // Bolt coordinates are derived from the front and top panel
                                // positions, as on single doors.
                                var my22 = MyFront.PositionX + d_MassL - MyBlendeOben.PositionX;
                                var my23 = MyFront.PositionY + MyFront.Thickness - MyBlendeOben.PositionY + 19.5f;
                                new Piece(MyBlendeOben, "Drehstangen Bolzen", "DSBOLZEN","silber", new graficInterface.Vector3(my22, my23, 0),
                                    new graficInterface.Vector3());
                                new BufferPanel(MyBlendeOben, my22 - 8.5f, my23 + 8.5f, 3, 3, 2, 17, 0, Side.Standard);
                                var my24 = MyFront.Width - mob1 - 24;
                                // As on the single right door, rechts at the top and links at the
                                // bottom.
                                new Piece(MyFront, "Drehstangen Hacken rechts", "DSHACKENRE","silber",
                                    new graficInterface.Vector3(my24, d_MassL, MyFront.Thickness),
                                    new graficInterface.Vector3(180, 0, 180));
                                new BufferPanel(MyFront, my24, d_MassL - 8, 3, 3, 2, 16, 90, Side.Opposite);
                                var AnzahlStangenFührungen = (int)(my21a / FührungsAbstand);
                                var delta = AnzahlStangenFührungen > 0 ? my21a / (AnzahlStangenFührungen + 1) : 0;
                                var my25 = mlinki + 19;
                                for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                                {
                                    my25 = my25 + delta;
                                    new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                        "silber",
                                        new graficInterface.Vector3(my25, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                    new BufferPanel(MyFront, my25, d_MassL - 8, 3, 3, 2,
                                        16, 90, Side.Opposite);
                                }
                            }

                            if (MyBlendeLetzt != null)
                            {
                                new Piece(MyFront, "Drehstange 6mm", "silber",
                                    new graficInterface.Vector3(munt1 + 9, d_MassL, MyFront.Thickness + 7),
                                    new graficInterface.Vector3(),
                                    my21, RodOutline,
                                    0, 0, 0, 0);
                                var my26 = MyFront.PositionX + d_MassL - MyBlendeLetzt.PositionX;
                                var my27 = MyFront.PositionY + MyFront.Thickness - MyBlendeLetzt.PositionY + 19.5f;
                                new Piece(MyBlendeLetzt, "Drehstangen Bolzen", "DSBOLZEN", "silber",
                                    new graficInterface.Vector3(my26, my27, MyBlendeLetzt.Thickness),
                                    new graficInterface.Vector3(0, 180, 0));
                                new BufferPanel(MyBlendeLetzt, my26 - 8.5f, my27 + 8.5f, 3, 3, 2, 17, 0, Side.Opposite);
                                var my28 = munt1 + 24;
                                new Piece(MyFront, "Drehstangen Hacken links", "DSHACKENLI", "silber",
                                    new graficInterface.Vector3(my28, d_MassL, MyFront.Thickness),
                                    new graficInterface.Vector3(180, 0, 0));
                                new BufferPanel(MyFront, my28, d_MassL - 8, 3, 3, 2, 16, 90, Side.Opposite);
                                var AnzahlStangenFührungen = (int)(my21 / FührungsAbstand);
                                var delta = AnzahlStangenFührungen > 0 ? my21 / (AnzahlStangenFührungen + 1) : 0;
                                var my25 = munt1 + 9;
                                for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                                {
                                    my25 = my25 + delta;
                                    new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                        "silber",
                                        new graficInterface.Vector3(my25, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                    new BufferPanel(MyFront, my25, d_MassL - 8, 3, 3, 2,
                                        16, 90, Side.Opposite);
                                }
                            }

                            //Schlagleiste
                            new Piece(MyFile, StrLi, frtauf,
                                new graficInterface.Vector3(munt1 + 5, MyFile.Height, MyFile.Thickness),
                                new graficInterface.Vector3(), MyFile.Width - mob1 - munt1 - 10,
                                StrikerOutline, 0, 0, 0, 0);
                        }
                        else
                        {
                            var d_MassL = MyFront.Height - 41;
                            float d_MassR = 41;
                            // This loop has no ZeichneKreis case, so no annotation circle is drawn
                            // for this leaf.
                            foreach (var ISchlossItem19 in DoubleDoorLeftItems)
                            {
                                if (ISchlossItem19.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                                {
                                    var item = (Item_Stk_Kaufteil)ISchlossItem19;
                                    new Piece(MyFront, item.KatalogWert, item.FileName, item.Textur,
                                        new graficInterface.Vector3(mlinki, d_MassL, MyFront.Thickness),
                                        new graficInterface.Vector3(0, 180, 180));
                                }

                                if (ISchlossItem19.ItemTyp == SchlossItemTyp.VertiBohr)
                                {
                                    var item = (Item_VertiBohr)ISchlossItem19;
                                    new BufferPanel(MyFront, mlinki - item.PosX, d_MassL - item.PosY,
                                        item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Opposite);
                                }

                                if (ISchlossItem19.ItemTyp == SchlossItemTyp.Tasche)
                                {
                                    var item = (Item_Tasche)ISchlossItem19;
                                    new Sprite(MyFront, mlinki - item.xMitte, d_MassL - item.yMitte,
                                        item.Länge, item.Breite, item.EckRadius, item.Winkel + 180,
                                        item.Tiefe, item.Ausräumen, Side.Standard);
                                }
                            }

                            new Piece(MyFront, dp, drehknopfartikelnr, drehknopfcolor,
                                new graficInterface.Vector3(mlinki, d_MassL, 0), new graficInterface.Vector3());

                            foreach (var ISchlossItem20 in BlindKnobItems)
                            {
                                if (ISchlossItem20.ItemTyp == SchlossItemTyp.Stk_Kaufteil)
                                {
                                    var item = (Item_Stk_Kaufteil)ISchlossItem20;
                                    new Piece(MyFile, item.KatalogWert, item.FileName, item.Textur,
                                        new graficInterface.Vector3(mlinki, d_MassR, 0), new graficInterface.Vector3(0, 0, 0));
                                }

                                if (ISchlossItem20.ItemTyp == SchlossItemTyp.VertiBohr)
                                {
                                    var item = (Item_VertiBohr)ISchlossItem20;
                                    new BufferPanel(MyFile, mlinki + item.PosX,
                                        d_MassR + item.PosY, item.Tiefe, item.Durchmesser, 1, 0, 0, Side.Opposite);
                                }

                                if (ISchlossItem20.ItemTyp == SchlossItemTyp.Tasche)
                                {
                                    var item = (Item_Tasche)ISchlossItem20;
                                    new Sprite(MyFile, mlinki + item.xMitte, d_MassR + item.yMitte,
                                        item.Länge, item.Breite, item.EckRadius, item.Winkel, item.Tiefe,
                                        item.Ausräumen, Side.Standard);
                                }
                            }

                            var my21 = mlinki - munt1 - 28;
                            var my21a = MyFront.Width - mlinki - mob1 - 28;
                            if (MyBlendeOben != null)
                            {
                                new Piece(MyFront, "Drehstange 6mm", "silber",
                                    new graficInterface.Vector3(mlinki + 19, d_MassL, MyFront.Thickness + 7),
                                    new graficInterface.Vector3(),
                                    my21a, RodOutline,
                                    0, 0, 0, 0);
                                var my22 = MyFront.PositionX + d_MassL - MyBlendeOben.PositionX;
                                // Here the bolt depth is fixed at 19.5 and its drilling at 28,
                                // that is 19.5 + 8.5, instead of being derived from the front and
                                // panel Y positions as in the other branch.
                                new Piece(MyBlendeOben, "Drehstangen Bolzen", "DSBOLZEN","silber", new graficInterface.Vector3(my22, 19.5f, 0),
                                    new graficInterface.Vector3());
                                new BufferPanel(MyBlendeOben, my22 - 8.5f, 28, 3, 3, 2, 17, 0, Side.Standard);
                                var my24 = MyFront.Width - mob1 - 24;
                                // As on the single left door, links at the top and rechts at the
                                // bottom.
                                new Piece(MyFront, "Drehstangen Hacken links", "DSHACKENLI", "silber", new graficInterface.Vector3(my24, d_MassL, MyFront.Thickness),
                                    new graficInterface.Vector3(180, 0, 180));
                                new BufferPanel(MyFront, my24, d_MassL - 8, 3, 3, 2, 16, 90, Side.Opposite);
                                var AnzahlStangenFührungen = (int)(my21a / FührungsAbstand);
                                var delta = AnzahlStangenFührungen > 0 ? my21a / (AnzahlStangenFührungen + 1) : 0;
                                var my25 = mlinki + 19;
                                for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                                {
                                    my25 = my25 + delta;
                                    new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                        "silber",
                                        new graficInterface.Vector3(my25, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                    new BufferPanel(MyFront, my25, d_MassL - 8, 3, 3, 2,
                                        16, 90, Side.Opposite);
                                }
                            }

                            if (MyBlendeLetzt != null)
                            {
                                new Piece(MyFront, "Drehstange 6mm", "silber",
                                    new graficInterface.Vector3(munt1 + 9, d_MassL, MyFront.Thickness + 7),
                                    new graficInterface.Vector3(),
                                    my21, RodOutline,
                                    0, 0, 0, 0);
                                var my26 = MyFront.PositionX + d_MassL - MyBlendeLetzt.PositionX;
                                // As with the upper bolt, the depth is fixed at 19.5 and the
                                // drilling at 28.
                                new Piece(MyBlendeLetzt, "Drehstangen Bolzen", "DSBOLZEN", "silber",
                                    new graficInterface.Vector3(my26, 19.5f, MyBlendeLetzt.Thickness),
                                    new graficInterface.Vector3(0, 180, 0));
                                new BufferPanel(MyBlendeLetzt, my26 - 8.5f, 28, 3, 3, 2, 17, 0, Side.Opposite);
                                var my28 = munt1 + 24;
                                new Piece(MyFront, "Drehstangen Hacken rechts", "DSHACKENRE", "silber", new graficInterface.Vector3(my28, d_MassL, MyFront.Thickness),
                                    new graficInterface.Vector3(180, 0, 0));
                                new BufferPanel(MyFront, my28, d_MassL - 8, 3, 3, 2, 16, 90, Side.Opposite);
                                var AnzahlStangenFührungen = (int)(my21 / FührungsAbstand);
                                var delta = AnzahlStangenFührungen > 0 ? my21 / (AnzahlStangenFührungen + 1) : 0;
                                var my25 = munt1 + 9;
                                for (var ij = 0; ij < AnzahlStangenFührungen; ij++)
                                {
                                    my25 = my25 + delta;
                                    new Piece(MyFront, "Drehstangenführung", "DSFUEHRUNG",
                                        "silber",
                                        new graficInterface.Vector3(my25, d_MassL, MyFront.Thickness), new graficInterface.Vector3(180, 0, 180));
                                    new BufferPanel(MyFront, my25, d_MassL - 8, 3, 3, 2,
                                        16, 90, Side.Opposite);
                                }
                            }

                            // The striker runs along MyFile from munt1 + 5 with length Width -
                            // mob1 - munt1 - 10, so it stops 5 short of each clearance: Width
                            // 2000, mob1 10 and munt1 20 give 25 to 1985. It sits at MyFile's edge
                            // 0 here and at MyFile.Height in the other branch, on its Thickness
                            // face.
                            new Piece(MyFile, StrLi, frtauf,
                                new graficInterface.Vector3(munt1 + 5, 0, MyFile.Thickness),
                                new graficInterface.Vector3(), MyFile.Width - mob1 - munt1 - 10,
                                StrikerOutline, 0, 0, 0, 0);
                        }
                    }

                    // Every Drehstangenschloss path ends here with false, including a completed
                    // build.
                    return false;

                    #endregion
            }

            // Reached after the Kastenschloss case breaks and for any lock type text the switch
            // does not handle.
            return false;
        }

        /// <summary>
        /// Reinigt das Schloss nach entfernen des Schlosses
        /// </summary>
        /// <param name="löschen">true = Schloss entfernen</param>
        public void RemoveLock(bool löschen)
        {
            // The message appears only when deleting while a lock is selected; either way the lock
            // type returns to option 0, "ohne", and RefreshParts appends the reduced control set
            // to OutputParts.
            if (löschen && LockTypeProperty.CurrentValue != LockTypeOptions[0])
                MessageBox.Show("Einfügen des Schloss nicht möglich,\ndas Schloss wird entfernt", "Gekko3D",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            LockTypeProperty.CurrentValue = LockTypeOptions[0];
            RefreshParts();
        }

        /// <summary>
        /// Drilling template: offset from the lock centre plus depth and diameter, which BuildLock
        /// passes as the fourth and fifth arguments of BufferPanel.
        /// </summary>
        public class Item_VertiBohr : ISchlossItem
        {
            public SchlossItemTyp ItemTyp { get; set; }

            public Item_VertiBohr(float PosX, float PosY, float Tiefe, float Durchmesser)
            {
                // The tag is set once here; BuildLock's loops cast to this class only when they
                // see it.
                ItemTyp = SchlossItemTyp.VertiBohr;
                this.PosX = PosX;
                this.PosY = PosY;
                this.Tiefe = Tiefe;
                this.Durchmesser = Durchmesser;
            }

            public float PosX;
            public float PosY;
            public float Tiefe;
            public float Durchmesser;
        }

        /// <summary>
        /// Pocket template: centre offset, size, corner radius, angle, depth and the Ausräumen
        /// flag, passed to Sprite in that order; BuildLock adds 180 to Winkel wherever it subtracts
        /// the offsets.
        /// </summary>
        public class Item_Tasche : ISchlossItem
        {
            public SchlossItemTyp ItemTyp { get; set; }

            public Item_Tasche(float xMitte, float yMitte, float Länge, float Breite, float EckRadius, float Winkel,
                float Tiefe, bool Ausräumen)
            {
                ItemTyp = SchlossItemTyp.Tasche;
                this.xMitte = xMitte;
                this.yMitte = yMitte;
                this.Länge = Länge;
                this.Breite = Breite;
                this.EckRadius = EckRadius;
                this.Winkel = Winkel;
                this.Tiefe = Tiefe;
                this.Ausräumen = Ausräumen;
            }

            public float xMitte;
            public float yMitte;
            public float Länge;
            public float Breite;
            public float EckRadius;
            public float Winkel;
            public float Tiefe;
            public bool Ausräumen;
        }

        /// <summary>
        /// Bought part: KatalogWert, FileName and Textur are passed to Piece in that order,
        /// together with the placement position and rotation.
        /// </summary>
        public class Item_Stk_Kaufteil : ISchlossItem
        {
            public SchlossItemTyp ItemTyp { get; set; }

            public Item_Stk_Kaufteil(string KatalogWert, string FileName, string Textur)
            {
                ItemTyp = SchlossItemTyp.Stk_Kaufteil;
                this.KatalogWert = KatalogWert;
                this.FileName = FileName;
                this.Textur = Textur;
            }

            public string KatalogWert;
            public string FileName;
            public string Textur;
        }

        /// <summary>
        /// Kreis zum Positionieren von beem Schloss
        /// </summary>
        public class Item_ZeichneKreis : ISchlossItem
        {
            /// <summary>
            /// Only the offset and diameter are read, to draw annotation circles; every template
            /// places this item at (0, 0).
            /// </summary>
            public SchlossItemTyp ItemTyp { get; set; }

            public Item_ZeichneKreis(float PosX, float PosY, float Durchmesser)
            {
                ItemTyp = SchlossItemTyp.ZeichneKreis;
                this.PosX = PosX;
                this.PosY = PosY;
                this.Durchmesser = Durchmesser;
            }

            public float PosX;
            public float PosY;
            public float Durchmesser;
        }

        /// <summary>
        /// Tag that the placement loops test; each item class sets its own value in its
        /// constructor. A list entry whose tag a loop does not handle is skipped, as with the
        /// circle in the double-door loops.
        /// </summary>
        public enum SchlossItemTyp
        {
            VertiBohr,
            Tasche,
            Stk_Kaufteil,
            ZeichneKreis,
        }

        /// <summary>
        /// Common element type of all template lists; ItemTyp is its only member, so placement code
        /// casts to the concrete class to reach the data.
        /// </summary>
        public interface ISchlossItem
        {
            SchlossItemTyp ItemTyp { get; set; }
        }

        //Querschnitte der Drehstange und der Schlagleiste
        public graficInterface.Vector2[] RodOutline;
        /// <summary>
        /// RodOutline, set in the constructor, lists seven points at radius about 3 in 45 degree
        /// steps from (2.1, -2.1) round to (-2.1, -2.1), with no point at (0, -3). StrikerOutline
        /// is a 30 by 4 rectangle centred on X and standing on Y 0. BuildLock passes each with a
        /// length to Piece for the rods and the striker.
        /// </summary>
        public graficInterface.Vector2[] StrikerOutline;
    }
}
