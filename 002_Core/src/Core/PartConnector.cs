/*
 * Places the connector parts and drillings that join two cabinet panels, working from each panel's
 * rotation and position. ConnectByItem turns a named connector choice into one or two Connect
 * calls. Connect sorts each panel into a floor, side or front role with GetOrientation, finds how
 * the two touch with GetRelativePosition, gets positions along the shared edge from LinearDivision
 * and the parts to place from ConnectorCatalog, then creates Piece, BufferPanel and
 * PlacedComponent objects on the panels. GetOverlap is a separate measure of how far two
 * differently oriented panels overlap, based on their Orientation property instead of their
 * rotations. The class keeps no state between calls, and Connect and GetRelativePosition report
 * exceptions in a message box and return false or Unbekannt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security;
using System.Xml.XPath;

using graficInterface;

namespace Core
{
    /// <summary>
    /// Static only, so no setup is needed before calling its methods. The two enums at the end are
    /// nested here, so callers name them PartConnector.BauteilPositionZueinander and
    /// PartConnector.Bauteilausrichtung.
    /// </summary>
    public static class PartConnector
    {
        /// <summary>
        /// Maps a named connector choice onto one or two Connect calls that use automatic position
        /// detection, and returns true only when every call it makes succeeds. bohrungenX and
        /// bohrungenY pass through unchanged to each call. The name is compared with the
        /// MaterialDefaults.KorpusVerbinder constants by exact string equality. A name that matches
        /// none of them returns false without any work, while item_ohne returns true without
        /// touching either panel. verbinderName must not be null, because EndsWith is called on it
        /// directly and this method has no exception handler.
        /// </summary>
        public static bool ConnectByItem(Panel3 bt1, Panel3 bt2, Side ltAufsbt, string verbinderName, float bohrungenX, float bohrungenY)
        {
            // These are working copies, so the parameters keep their passed values while the
            // suffix handling below may flip the side and shorten the name.
            Side myltAufsbt = ltAufsbt;
            string myVerbinderName = verbinderName;

            // A name ending in _gedreht selects the same connector mounted from the other face.
            // The side is swapped and the suffix is removed before the name is compared. For
            // example, Standard with a name ending in _gedreht continues as Opposite with the bare
            // name.
            if (myVerbinderName.EndsWith("_gedreht"))
            {
                // Only Standard becomes Opposite; every other Side value, Opposite included,
                // becomes Standard.
                if (myltAufsbt == Side.Standard) myltAufsbt = Side.Opposite; else myltAufsbt = Side.Standard;
                // Replace removes every occurrence of the suffix, not just the trailing one, so a
                // name that contains it twice loses both.
                myVerbinderName = myVerbinderName.Replace("_gedreht", "");
            }
            #region Dübel und Rastex1.5
            // Dowels plus Rastex15 eccentric connectors. Each call passes its own catalog name and
            // its own ltString (#Dübel or #Exzenter), so the two sets of positions along the edge
            // are computed independently.
            if (myVerbinderName == MaterialDefaults.KorpusVerbinder.item_DuebelUndRastex15)
            {
                bool duebelVerbinden;
                bool rastexVerbinden;

                // Both calls are made before the results are combined, so the Rastex15 call still
                // runs and may place parts when the dowel call has already failed.
                duebelVerbinden = Connect(bt1, bt2, myltAufsbt, "Dübel", "#Dübel", bohrungenX, bohrungenY, BauteilPositionZueinander.Unbekannt);
                // #Exzenter is also the ltString used for the screw holes and for VB35_KVB below,
                // so those connectors share the position rule handed to LinearDivision.
                rastexVerbinden = Connect(bt1, bt2, myltAufsbt, "Rastex15", "#Exzenter", bohrungenX, bohrungenY, BauteilPositionZueinander.Unbekannt);

                // This is the same as duebelVerbinden && rastexVerbinden. For example, dowels true
                // and Rastex false gives false, even though the dowels are already placed.
                if (duebelVerbinden) 
                    return rastexVerbinden;
                else 
                    return false;
            }
            #endregion
            #region Dübel
            else if (myVerbinderName == MaterialDefaults.KorpusVerbinder.item_NurDuebel)
            {
                bool duebelVerbinden;

                // Dowels only, so the result is that single call's result.
                duebelVerbinden = Connect(bt1, bt2, myltAufsbt, "Dübel", "#Dübel", bohrungenX, bohrungenY, BauteilPositionZueinander.Unbekannt);

                return duebelVerbinden;
            }
            #endregion
            #region Dübel und Schrauben
            else if (myVerbinderName == MaterialDefaults.KorpusVerbinder.item_DuebelUndSchrauben)
            {
                bool duebelVerbinden;
                bool schraubenVerbinden;

                // Dowels first, then screw holes. As in the Rastex case, both calls run regardless
                // of the first result.
                duebelVerbinden = Connect(bt1, bt2, myltAufsbt, "Dübel", "#Dübel", bohrungenX, bohrungenY, BauteilPositionZueinander.Unbekannt);
                // The screw holes use the #Exzenter ltString rather than #Dübel, so they get the
                // positions computed for eccentric connectors, not the dowel positions.
                schraubenVerbinden = Connect(bt1, bt2, myltAufsbt, "Schraublöcher", "#Exzenter", bohrungenX, bohrungenY, BauteilPositionZueinander.Unbekannt);

                // Returns true only when both the dowels and the screw holes succeeded.
                if (duebelVerbinden)
                    return schraubenVerbinden;
                else
                    return false;
            }
            #endregion
            #region VB35 KVB
            else if (myVerbinderName == MaterialDefaults.KorpusVerbinder.item_VB35)
            {
                // A single connector type, placed with the #Exzenter ltString, whose result is
                // returned directly.
                return Connect(bt1, bt2, myltAufsbt, "VB35_KVB", "#Exzenter", bohrungenX, bohrungenY, BauteilPositionZueinander.Unbekannt);
            }
            #endregion
            else if (myVerbinderName == MaterialDefaults.KorpusVerbinder.item_ohne)
            {
                // No connector is counted as success, although nothing is created on either panel.
                return true;
            }

            // Names that match none of the constants end here with false and no message, unlike
            // Connect, which reports an empty name to the user.
            return false;
        }

        /// <summary>
        /// Zwei Bauteile mit einem Verbinder verbinden
        /// </summary>
        public static bool Connect(Panel3 bt1, Panel3 bt2, Side ltAufsbt, string verbinderName, string ltString)
        {
            // Shortest form: no drilling offsets (0, 0) and automatic position detection through
            // the Unbekannt value.
            return Connect(bt1, bt2, ltAufsbt, verbinderName, ltString, 0, 0, BauteilPositionZueinander.Unbekannt);
        }

        /// <summary>
        /// Zwei Bauteile mit einem Verbinder verbinden
        /// </summary>
        public static bool Connect(Panel3 bt1, Panel3 bt2, Side ltAufsbt, string verbinderName, string ltString, float bohrungenX, float bohrungenY)
        {
            // Adds the drilling offsets for LinearDivision but still leaves the arrangement to
            // GetRelativePosition.
            return Connect(bt1, bt2, ltAufsbt, verbinderName, ltString, bohrungenX, bohrungenY, BauteilPositionZueinander.Unbekannt);
        }

        /// <summary>
        /// Creates the connector parts and drillings for one connector name between two panels. It
        /// returns true once they are placed and false when the panels cannot be joined. The steps
        /// run in a fixed order: null and visibility checks, orientation of both panels, role
        /// assignment, position detection or the caller's bauteilPositionZueinander, the handover
        /// for marked panels, and finally the one branch for that position. ltString reaches only
        /// LinearDivision.ComputeFittingPositions, while verbinderName reaches only
        /// ConnectorCatalog.BuildConnectorSet and the messages.
        /// </summary>
        public static bool Connect(Panel3 bt1, Panel3 bt2, Side ltAufsbt, string verbinderName, string ltString, float bohrungenX, float bohrungenY, BauteilPositionZueinander bauteilPositionZueinander)
        {
            // Every exception raised below lands in the catch block, which shows a message and
            // returns false. Nothing in this method removes parts that were already created before
            // the exception.
            try
            {
                Bauteilausrichtung bt1Ausrichtung;
                Bauteilausrichtung bt2Ausrichtung;

                Panel3 seitenBT;
                Panel3 frontBT;
                Panel3 bodenBT;

                BauteilPositionZueinander bauteilPosition;

                // Null panels return false quietly, without a message box.
                if ((bt1 == null) || (bt2 == null))
                {
                    return false;
                }

                // A hidden panel is skipped unless it is also marked. For example, a panel that is
                // hidden and marked goes on to the marked handover further down, while a panel
                // that is only hidden returns false here without a message.
                if ((bt1.IsHidden && !bt1.IsMarked) || (bt2.IsHidden && !bt2.IsMarked)) 
                    return false;

                // The orientation comes from exact rotation angles (see GetOrientation); both
                // panels are classified before any of the error messages below.
                bt1Ausrichtung = GetOrientation(bt1);
                bt2Ausrichtung = GetOrientation(bt2);

                // An empty name is shown as an error with both materials and ltString, then the
                // method returns false. A null name is not equal to the empty string, so it is not
                // caught by this test.
                if (verbinderName == "")
                {

                    MessageBox.Show("Fehler in Verbinde.ZweiBauteile()\nDer Verbindername wurde nicht angegeben, vermutlich konnte für die Konstruktion kein passender Verbinder ermittelt werden.\nBauteil: " + bt1.Material + "\nBauteil2: " + bt2.Material + "\nLtString: " + ltString);
                    return false;
                }

                // The first panel is checked before the second, so when both orientations are
                // unknown only bt1's material is reported.
                if (bt1Ausrichtung == Bauteilausrichtung.Unbekannt)
                {
                    MessageBox.Show("Die Bauteilsausrichtung von " + bt1.Material + " ist Unbekannt\nKann Bauteile nicht verbinden");
                    return false;
                }
                if (bt2Ausrichtung == Bauteilausrichtung.Unbekannt)
                {
                    MessageBox.Show("Die Bauteilsausrichtung von " + bt2.Material + " ist Unbekannt\nKann Bauteile nicht verbinden");
                    return false;
                }

                // The role slots start empty. The assignments below fill at most two of them, one
                // per panel.
                seitenBT = null;
                frontBT = null;
                bodenBT = null;

                // Each panel goes into the slot for its orientation. When both panels share an
                // orientation, bt2 overwrites bt1 in the same slot and two slots stay null.
                // GetRelativePosition then matches none of its cases and returns Unbekannt, so two
                // floors, for example, make this method return false.
                if (bt1Ausrichtung == Bauteilausrichtung.Boden) { bodenBT = bt1; }
                if (bt1Ausrichtung == Bauteilausrichtung.Seite) { seitenBT = bt1; }
                if (bt1Ausrichtung == Bauteilausrichtung.Front) { frontBT = bt1; }

                if (bt2Ausrichtung == Bauteilausrichtung.Boden) { bodenBT = bt2; }
                if (bt2Ausrichtung == Bauteilausrichtung.Seite) { seitenBT = bt2; }
                if (bt2Ausrichtung == Bauteilausrichtung.Front) { frontBT = bt2; }

                // Tolerance for the touching tests in GetRelativePosition, in the panels' length
                // unit. Because IstGleichMitToleranz excludes the bounds, faces 0.5 apart count as
                // touching and faces 0.6 or more apart do not.
                float maximalerAbstand = 0.6f;

                // Unbekannt means "detect"; any other value is used as given. A given value must
                // fit the panels' orientations, because each branch below reads the two role slots
                // its name refers to. If one of those slots is null, the member access throws and
                // ends in the catch block.
                if (bauteilPositionZueinander == BauteilPositionZueinander.Unbekannt)
                {
                    bauteilPosition = GetRelativePosition(bodenBT, seitenBT, frontBT, maximalerAbstand);
                }
                else
                {
                    bauteilPosition = bauteilPositionZueinander;
                }

                // No arrangement matched, so the method returns false without a message and places
                // nothing.
                if (bauteilPosition == BauteilPositionZueinander.Unbekannt)
                {
                    return false;
                }

                // Marked panels are not drilled here. A ConnectTwoComponentsAction is built from
                // the original arguments and the method reports success. This step comes after the
                // position check, so marked panels that do not touch still return false. The
                // detected or forced position is not among the arguments handed on.
                if (bt1.IsMarked || bt2.IsMarked)
                {
                    // The instance is not stored here; whatever it does comes from its
                    // constructor.
                    new ConnectTwoComponentsAction(bt1, bt2, ltAufsbt, verbinderName, ltString, bohrungenX, bohrungenY);
                    return true;
                }

                #region Verbindungen
                // Side on the left, floor on the right. The contact runs along Y, so the Y ranges
                // (PositionY to PositionY + Height) of both panels go to ComputeFittingPositions,
                // the floor's first. The floor is also the first panel for BuildConnectorSet. Bt1
                // items are therefore placed on the floor at the positions in list 0, and DurchgBt
                // drillings go into the side at the positions in list 1.
                if (bauteilPosition == BauteilPositionZueinander.SeiteLinks_BodenRechts)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufSeite;
                    
                    // Index 0 of the result holds the positions for the first range's panel and
                    // index 1 those for the second. Both are read without a length check, so the
                    // code depends on at least two lists coming back.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(bodenBT.PositionY, bodenBT.PositionY + bodenBT.Height, seitenBT.PositionY, seitenBT.PositionY + seitenBT.Height, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufSeite = kontaktZonen[1];

                    // Items are handled in catalog order. Only Bt1 items of type Stkkaufteil,
                    // VertiBohr or HoriBohr and DurchgBt items of type VertiBohr lead to anything;
                    // every other combination is skipped. The casts follow the Typ value, so an
                    // item whose Typ does not match its class throws InvalidCastException and ends
                    // in the catch block.
                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(bodenBT, seitenBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            // A catalog part is placed on the floor at every position in list 0.
                            // PosX is used directly as the floor's first coordinate, and PosY is
                            // an offset from the contact position.
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard adds PosY, keeps PosZ and applies no rotation.
                                    // Opposite subtracts PosY, measures Z from the far face as
                                    // Thickness - PosZ, and turns the part 180 degrees about X.
                                    // For example, with posY 100, PosY 8, PosZ 5 and Thickness 19,
                                    // Standard gives (PosX, 108, 5) and Opposite gives (PosX, 92,
                                    // 14).
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        // The Piece is not kept. As with every constructor call in
                                        // this method, only the constructor's own effect counts.
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(stkKaufteilset.PosX, posY + stkKaufteilset.PosY, stkKaufteilset.PosZ),
                                                                new Vector3(),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(stkKaufteilset.PosX, posY - stkKaufteilset.PosY, bodenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 0),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            
                            }
                            // Drillings go into the floor at each position in list 0, with the
                            // same PosY sign rule as the catalog part and X taken from PosX.
                            // BufferPanel receives Tiefe before Durchmesser, while PlacedComponent
                            // below receives Durchmesser before Tiefe, so the argument order
                            // differs between the two.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        // ltAufsbt itself is passed on for the Bt1 drillings,
                                        // unlike the DurchgBt drillings further down, which use a
                                        // fixed Side per arrangement.
                                        new BufferPanel(bodenBT, vertiBohrSet.PosX, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(bodenBT, vertiBohrSet.PosX, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieBretterflaeche in this
                            // arrangement. Z is Thickness - PosZ for both values of ltAufsbt, so
                            // only the sign of the Y offset changes with the side. For example,
                            // Thickness 19 and PosZ 9.5 give Z 9.5 either way.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;
                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(bodenBT,horiBohrSet.PosX,posY + horiBohrSet.PosY,bodenBT.Thickness - horiBohrSet.PosZ,horiBohrSet.Durchmesser,horiBohrSet.Tiefe,1,0,BoreFace.inDieBretterflaeche,ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(bodenBT,horiBohrSet.PosX,posY - horiBohrSet.PosY,bodenBT.Thickness - horiBohrSet.PosZ,horiBohrSet.Durchmesser,horiBohrSet.Tiefe,1,0,BoreFace.inDieBretterflaeche,ltAufsbt);
                                    }
                                }
                            }
                        }
                        // DurchgBt drillings go into the side at the positions in list 1. The
                        // first coordinate is the floor's Z relative to the side's Z plus the
                        // catalog PosZ; for Opposite it is measured from the floor's far face
                        // instead. For example, with floor Z 300, side Z 0, PosZ 8 and floor
                        // Thickness 19, Standard gives 308 and Opposite gives 300 + 19 - 8 = 311.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufSeite)
                            {
                                float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        // Side.Standard is fixed here whatever ltAufsbt is. The
                                        // mirrored arrangement below passes Side.Opposite instead.
                                        new BufferPanel(seitenBT, (bodenBT.PositionZ - seitenBT.PositionZ) + vertiBohrSet.PosZ, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                    }
                                    else
                                    {
                                        new BufferPanel(seitenBT, (bodenBT.PositionZ - seitenBT.PositionZ) + bodenBT.Thickness - vertiBohrSet.PosZ, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                    }
                            }
                        }            
                    }
                }
                // Mirror of the previous branch: floor on the left, side on the right. The ranges,
                // lists and panel roles are the same. On the floor, however, X is measured from
                // the far edge as Width - PosX, the PosY sign is reversed compared with the
                // left-side case, and parts are turned 180 degrees about Z. For example, Width 500
                // and PosX 9 give X 491.
                if (bauteilPosition == BauteilPositionZueinander.BodenLinks_SeiteRechts)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufSeite;

                    kontaktZonen = LinearDivision.ComputeFittingPositions(bodenBT.PositionY, bodenBT.PositionY + bodenBT.Height, seitenBT.PositionY, seitenBT.PositionY + seitenBT.Height, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufSeite = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(bodenBT, seitenBT, verbinderName))
                    {

                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives posY - PosY with rotation (0,0,180). Opposite
                                    // gives posY + PosY, Z from the far face and rotation
                                    // (180,0,180), combining the flip about X with the turn about
                                    // Z.
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(bodenBT.Width - stkKaufteilset.PosX, posY - stkKaufteilset.PosY, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, 180),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(bodenBT.Width - stkKaufteilset.PosX, posY + stkKaufteilset.PosY, bodenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 180),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings follow the same pattern as the parts: Width -
                            // PosX across the floor, subtracting PosY for Standard and adding it
                            // for Opposite.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(bodenBT, (bodenBT.Width - vertiBohrSet.PosX), posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(bodenBT, (bodenBT.Width - vertiBohrSet.PosX), posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings here use BoreFace.inDieSchmaleSeite, not
                            // inDieBretterflaeche as in the left-side case. Z is still Thickness -
                            // PosZ for both sides.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(bodenBT, bodenBT.Width - horiBohrSet.PosX, posY - horiBohrSet.PosY, bodenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieSchmaleSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(bodenBT, bodenBT.Width - horiBohrSet.PosX, posY + horiBohrSet.PosY, bodenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieSchmaleSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // The first coordinate uses the same formula as the left-side case. The
                        // PosY sign is reversed, and Side.Opposite is fixed for both values of
                        // ltAufsbt.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufSeite)
                            {
                                float posY = (float)item2;

                                {
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(seitenBT, (bodenBT.PositionZ - seitenBT.PositionZ) + vertiBohrSet.PosZ, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                    }
                                    else
                                    {
                                        new BufferPanel(seitenBT, (bodenBT.PositionZ - seitenBT.PositionZ) + bodenBT.Thickness - vertiBohrSet.PosZ, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                    }
                                }
                            }
                        }
                    }
                }

                // The floor lies against the end of the side's Z range, and the contact still runs
                // along Y. Here the side comes first, both in the ranges and in BuildConnectorSet,
                // so Bt1 items go on the side and DurchgBt drillings go into the floor.
                if (bauteilPosition == BauteilPositionZueinander.BodenOben_SeiteUnten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufBoden;

                    // The side's Y range is passed first, so list 0 belongs to the side and list 1
                    // to the floor.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(seitenBT.PositionY, seitenBT.PositionY + seitenBT.Height, bodenBT.PositionY, bodenBT.PositionY + bodenBT.Height, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufBoden = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(seitenBT, bodenBT, verbinderName))
                    {
                        
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Parts on the side use the mirrored pattern: X is Width -
                                    // PosX, Standard subtracts PosY, and the rotation includes 180
                                    // about Z. This matches the BodenLinks_SeiteRechts case, but
                                    // with seitenBT as the carrier.
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(seitenBT.Width - stkKaufteilset.PosX, posY - stkKaufteilset.PosY, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, 180),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(seitenBT.Width - stkKaufteilset.PosX, posY + stkKaufteilset.PosY, seitenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 180),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the side use Width - PosX and the same PosY
                            // signs as the parts above.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(seitenBT, (seitenBT.Width - vertiBohrSet.PosX), posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(seitenBT, (seitenBT.Width - vertiBohrSet.PosX), posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings in the side use BoreFace.inDieSchmaleSeite,
                            // with Z at the side's Thickness - PosZ.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(seitenBT, seitenBT.Width - horiBohrSet.PosX, posY - horiBohrSet.PosY, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieSchmaleSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(seitenBT, seitenBT.Width - horiBohrSet.PosX, posY + horiBohrSet.PosY, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieSchmaleSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // The floor's first coordinate is the side's X minus the floor's X, less
                        // PosZ. For Opposite the side's Thickness is subtracted and PosZ added
                        // instead, so the two positions mirror about the middle of the side's
                        // thickness. For example, with side X 519, floor X 0, PosZ 8 and side
                        // Thickness 19, Standard gives 511 and Opposite gives 508, both 1.5 from
                        // 509.5.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufBoden)
                            {
                                float posY = (float)item2;

                                // Standard subtracts PosY here and Opposite adds it, and the
                                // drilling always gets Side.Standard.
                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(bodenBT, (seitenBT.PositionX - bodenBT.PositionX) - vertiBohrSet.PosZ, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                                else
                                {
                                    new BufferPanel(bodenBT, (seitenBT.PositionX - bodenBT.PositionX) - seitenBT.Thickness + vertiBohrSet.PosZ, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                            }
                        }
                    }
                }

                // The floor's Z end lies against the side's Z start, with the side first again, so
                // Bt1 items go on the side and DurchgBt drillings go into the floor. This case
                // uses the unmirrored pattern: X is PosX, Standard adds PosY, and there is no turn
                // about Z.
                if (bauteilPosition == BauteilPositionZueinander.SeiteOben_BodenUnten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufBoden;

                    kontaktZonen = LinearDivision.ComputeFittingPositions(seitenBT.PositionY, seitenBT.PositionY + seitenBT.Height, bodenBT.PositionY, bodenBT.PositionY + bodenBT.Height, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufBoden = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(seitenBT, bodenBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Same placement rule as the left-side floor case, but applied
                                    // to the side: Standard gives (PosX, posY + PosY, PosZ) with
                                    // no rotation, and Opposite flips 180 about X.
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(stkKaufteilset.PosX, posY + stkKaufteilset.PosY, stkKaufteilset.PosZ),
                                                                new Vector3(),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(stkKaufteilset.PosX, posY - stkKaufteilset.PosY, seitenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 0),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        // Vertical drillings in the side use PosX directly, adding
                                        // PosY for Standard and subtracting it for Opposite.
                                        new BufferPanel(seitenBT, vertiBohrSet.PosX, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(seitenBT, vertiBohrSet.PosX, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        // Horizontal drillings use BoreFace.inDieBretterflaeche
                                        // here, as in the SeiteLinks_BodenRechts case.
                                        new PlacedComponent(seitenBT, horiBohrSet.PosX, posY + horiBohrSet.PosY, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieBretterflaeche, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(seitenBT, horiBohrSet.PosX, posY - horiBohrSet.PosY, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieBretterflaeche, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // The first coordinate uses the same X formula as in BodenOben_SeiteUnten,
                        // but the PosY sign is reversed and Side.Opposite is fixed.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufBoden)
                            {
                                float posY = (float)item2;

                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(bodenBT, (seitenBT.PositionX - bodenBT.PositionX) - vertiBohrSet.PosZ, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                                else
                                {
                                    new BufferPanel(bodenBT, (seitenBT.PositionX - bodenBT.PositionX) - seitenBT.Thickness + vertiBohrSet.PosZ, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                            }
                        }
                    }
                }
                // A front meets the side with the contact along Z. Both ranges run from PositionZ
                // to PositionZ + Width, the front's first, and the front is also the first panel
                // for BuildConnectorSet. Bt1 items therefore go on the front and DurchgBt
                // drillings into the side. On the front, the contact position becomes the first
                // coordinate and Height - PosX the second.
                if (bauteilPosition == BauteilPositionZueinander.FrontLinks_SeiteRechts)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufSeite;

                    // Although the list below is named for floor and side, here it holds positions
                    // along Z for the front.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(frontBT.PositionZ, frontBT.PositionZ + frontBT.Width, seitenBT.PositionZ, seitenBT.PositionZ + seitenBT.Width, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufSeite = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(frontBT, seitenBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (posY + PosY, Height - PosX, PosZ) with a -90
                                    // degree turn about Z, and Opposite adds the 180 degree flip
                                    // about X. For example, with posY 200, PosY 8, Height 600 and
                                    // PosX 9, Standard gives (208, 591, PosZ).
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY + stkKaufteilset.PosY, frontBT.Height - stkKaufteilset.PosX, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, -90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY - stkKaufteilset.PosY, frontBT.Height - stkKaufteilset.PosX, frontBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, -90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the front use the same swapped axes: the
                            // contact position plus or minus PosY first, then Height - PosX.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(frontBT, posY + vertiBohrSet.PosY, frontBT.Height - vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(frontBT, posY - vertiBohrSet.PosY, frontBT.Height - vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieStirnseitigeSeite, with Z at
                            // the front's Thickness - PosZ.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(frontBT, posY + horiBohrSet.PosY, frontBT.Height - horiBohrSet.PosX, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieStirnseitigeSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(frontBT, posY - horiBohrSet.PosY, frontBT.Height - horiBohrSet.PosX, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieStirnseitigeSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // DurchgBt drillings in the side take the contact position as the first
                        // coordinate. The second is the front's Y relative to the side's Y plus
                        // PosZ, or measured from the front's far face for Opposite. For example,
                        // with front Y 20, side Y 0, PosZ 8 and front Thickness 19, Standard gives
                        // 28 and Opposite gives 31. Side.Opposite is fixed here.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufSeite)
                            {
                                float posY = (float)item2;

                                {
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(seitenBT, posY + vertiBohrSet.PosY, (frontBT.PositionY - seitenBT.PositionY) + vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                    }
                                    else
                                    {
                                        new BufferPanel(seitenBT, posY - vertiBohrSet.PosY, (frontBT.PositionY - seitenBT.PositionY) + frontBT.Thickness - vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                    }
                                }
                            }
                        }
                    }
                }
                // Side on the left, front on the right. The ranges and roles are the same as in
                // the previous branch, but this case is unmirrored: the second coordinate is PosX
                // directly, Standard subtracts PosY, parts turn +90 degrees about Z, horizontal
                // drillings use inDieLangeSeite, and DurchgBt drillings get Side.Standard.
                if (bauteilPosition == BauteilPositionZueinander.SeiteLinks_FrontRechts)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufSeite;

                    kontaktZonen = LinearDivision.ComputeFittingPositions(frontBT.PositionZ, frontBT.PositionZ + frontBT.Width, seitenBT.PositionZ, seitenBT.PositionZ + seitenBT.Width, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufSeite = kontaktZonen[1];
                    // The front is again the first panel, so Bt1 items land on the front and
                    // DurchgBt items in the side.
                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(frontBT, seitenBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (posY - PosY, PosX, PosZ) with rotation
                                    // (0,0,90), and Opposite gives (posY + PosY, PosX, Thickness -
                                    // PosZ) with (180,0,90).
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY - stkKaufteilset.PosY, stkKaufteilset.PosX, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, 90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY + stkKaufteilset.PosY, stkKaufteilset.PosX, frontBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the front take the contact position minus PosY
                            // for Standard, or plus PosY for Opposite, and PosX as the second
                            // coordinate.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(frontBT, posY - vertiBohrSet.PosY, vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(frontBT, posY + vertiBohrSet.PosY, vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieLangeSeite in this
                            // arrangement.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(frontBT, posY - horiBohrSet.PosY, horiBohrSet.PosX, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieLangeSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(frontBT, posY + horiBohrSet.PosY, horiBohrSet.PosX, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieLangeSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // The second coordinate uses the same formula as the
                        // FrontLinks_SeiteRechts case, with the PosY sign reversed and
                        // Side.Standard fixed.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufSeite)
                            {
                                float posY = (float)item2;

                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(seitenBT, posY - vertiBohrSet.PosY, (frontBT.PositionY - seitenBT.PositionY) + vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                                else
                                {
                                    new BufferPanel(seitenBT, posY + vertiBohrSet.PosY, (frontBT.PositionY - seitenBT.PositionY) + frontBT.Thickness - vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                            }
                        }
                    }
                }
                // The front's Y end lies against the side's Y start, and the contact runs along Z.
                // The side comes first in the ranges and in BuildConnectorSet, so Bt1 items go on
                // the side and DurchgBt drillings into the front. Parts on the side use the +90
                // pattern: the contact position first, PosX second, and Standard subtracts PosY.
                if (bauteilPosition == BauteilPositionZueinander.FrontVorne_SeiteHinten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufSeite;

                    // The side's Z range comes first here, so list 0 belongs to the side and list
                    // 1 to the front.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(seitenBT.PositionZ, seitenBT.PositionZ + seitenBT.Width, frontBT.PositionZ, frontBT.PositionZ + frontBT.Width, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufSeite = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(seitenBT, frontBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (posY - PosY, PosX, PosZ) turned 90 about Z,
                                    // and Opposite gives (posY + PosY, PosX, Thickness - PosZ)
                                    // with the extra flip about X.
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY - stkKaufteilset.PosY, stkKaufteilset.PosX, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, 90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY + stkKaufteilset.PosY, stkKaufteilset.PosX, seitenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the side follow the same axes and signs as the
                            // parts.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(seitenBT, posY - vertiBohrSet.PosY, vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(seitenBT, posY + vertiBohrSet.PosY, vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieLangeSeite, with Z at the
                            // side's Thickness - PosZ.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(seitenBT, posY - horiBohrSet.PosY, horiBohrSet.PosX, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieLangeSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(seitenBT, posY + horiBohrSet.PosY, horiBohrSet.PosX, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieLangeSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // DurchgBt drillings in the front take the contact position first. The
                        // second coordinate is the side's X minus the front's X, less PosZ, or for
                        // Opposite less the side's Thickness plus PosZ, mirrored about the middle
                        // of the side's thickness. Side.Opposite is fixed here.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufSeite)
                            {
                                float posY = (float)item2;

                                // Standard subtracts PosY and Opposite adds it, matching the parts
                                // placed on the side.
                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(frontBT, posY - vertiBohrSet.PosY, (seitenBT.PositionX - frontBT.PositionX) - vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                                else
                                {
                                    new BufferPanel(frontBT, posY + vertiBohrSet.PosY, (seitenBT.PositionX - frontBT.PositionX) - seitenBT.Thickness + vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                            }
                        }
                    }
                }
                // The side's Y end lies against the front's Y start, with the side first as in the
                // previous branch. Parts use the -90 pattern: the contact position first, Height -
                // PosX second, and Standard adds PosY. Horizontal drillings use
                // inDieStirnseitigeSeite, and DurchgBt drillings get Side.Standard.
                if (bauteilPosition == BauteilPositionZueinander.SeiteVorne_FrontHinten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufSeite;

                    // Same ranges and order as FrontVorne_SeiteHinten: the side's Z range first,
                    // then the front's.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(seitenBT.PositionZ, seitenBT.PositionZ + seitenBT.Width, frontBT.PositionZ, frontBT.PositionZ + frontBT.Width, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufSeite = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(seitenBT, frontBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (posY + PosY, Height - PosX, PosZ) with
                                    // rotation (0,0,-90), and Opposite gives (posY - PosY, Height
                                    // - PosX, Thickness - PosZ) with (180,0,-90).
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY + stkKaufteilset.PosY, seitenBT.Height - stkKaufteilset.PosX, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, -90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(seitenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY - stkKaufteilset.PosY, seitenBT.Height - stkKaufteilset.PosX, seitenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, -90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the side use Height - PosX as the second
                            // coordinate, with the same PosY signs as the parts.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(seitenBT, posY + vertiBohrSet.PosY, seitenBT.Height - vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(seitenBT, posY - vertiBohrSet.PosY, seitenBT.Height - vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieStirnseitigeSeite in this
                            // arrangement.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(seitenBT, posY + horiBohrSet.PosY, seitenBT.Height - horiBohrSet.PosX, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieStirnseitigeSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(seitenBT, posY - horiBohrSet.PosY, seitenBT.Height - horiBohrSet.PosX, seitenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieStirnseitigeSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // The second coordinate uses the same formula as FrontVorne_SeiteHinten,
                        // but Standard adds PosY here and Side.Standard is fixed.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufSeite)
                            {
                                float posY = (float)item2;

                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(frontBT, posY + vertiBohrSet.PosY, (seitenBT.PositionX - frontBT.PositionX) - vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                                else
                                {
                                    new BufferPanel(frontBT, posY - vertiBohrSet.PosY, (seitenBT.PositionX - frontBT.PositionX) - seitenBT.Thickness + vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                            }
                        }
                    }
                }
                // The front's Z start lies against the floor's Z end, and the contact runs along
                // X. The front's range is PositionX to PositionX + Height, the floor's PositionX
                // to PositionX + Width, front first, so Bt1 items go on the front and DurchgBt
                // drillings into the floor. Front parts use the unmirrored pattern: X is PosX,
                // Standard adds PosY, and there is no turn about Z.
                if (bauteilPosition == BauteilPositionZueinander.FrontOben_BodenUnten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufBoden;

                    // The front's X extent uses Height and the floor's uses Width, matching the
                    // extents GetRelativePosition assumes for these roles.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(frontBT.PositionX, frontBT.PositionX + frontBT.Height, bodenBT.PositionX, bodenBT.PositionX + bodenBT.Width, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufBoden = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(frontBT, bodenBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (PosX, posY + PosY, PosZ) with no rotation,
                                    // and Opposite subtracts PosY, uses Thickness - PosZ and flips
                                    // 180 about X.
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(stkKaufteilset.PosX, posY + stkKaufteilset.PosY, stkKaufteilset.PosZ),
                                                                new Vector3(),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(stkKaufteilset.PosX, posY - stkKaufteilset.PosY, frontBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 0),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the front use PosX directly and the same PosY
                            // signs.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(frontBT, vertiBohrSet.PosX, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(frontBT, vertiBohrSet.PosX, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieBretterflaeche, with Z at the
                            // front's Thickness - PosZ.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(frontBT, horiBohrSet.PosX, posY + horiBohrSet.PosY, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieBretterflaeche, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(frontBT, horiBohrSet.PosX, posY - horiBohrSet.PosY, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieBretterflaeche, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // DurchgBt drillings in the floor take the contact position first. The
                        // second coordinate is the front's Y relative to the floor's Y plus PosZ,
                        // or from the front's far face for Opposite. For example, with front Y 30,
                        // floor Y 0, PosZ 8 and front Thickness 19, Standard gives 38 and Opposite
                        // gives 41. Side.Opposite is fixed here.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufBoden)
                            {
                                float posY = (float)item2;

                                // Standard adds PosY and Opposite subtracts it.
                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(bodenBT, posY + vertiBohrSet.PosY, (frontBT.PositionY - bodenBT.PositionY) + vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                                else
                                {
                                    new BufferPanel(bodenBT, posY - vertiBohrSet.PosY, (frontBT.PositionY - bodenBT.PositionY) + frontBT.Thickness - vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                            }
                        }
                    }
                }
                // The front's Z end lies against the floor's Z start, with the same ranges and
                // roles as the previous branch. Front parts use the mirrored pattern: X is Width -
                // PosX, Standard subtracts PosY, and parts turn 180 about Z. Horizontal drillings
                // use inDieSchmaleSeite, and DurchgBt drillings get Side.Standard.
                if (bauteilPosition == BauteilPositionZueinander.BodenOben_FrontUnten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufBoden;

                    // The ranges are identical to FrontOben_BodenUnten: the front's X range first,
                    // then the floor's.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(frontBT.PositionX, frontBT.PositionX + frontBT.Height, bodenBT.PositionX, bodenBT.PositionX + bodenBT.Width, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufBoden = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(frontBT, bodenBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (Width - PosX, posY - PosY, PosZ) with
                                    // rotation (0,0,180), and Opposite gives (Width - PosX, posY +
                                    // PosY, Thickness - PosZ) with (180,0,180).
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(frontBT.Width - stkKaufteilset.PosX, posY - stkKaufteilset.PosY, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, 180),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(frontBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(frontBT.Width - stkKaufteilset.PosX, posY + stkKaufteilset.PosY, frontBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 180),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the front use Width - PosX with the same PosY
                            // signs as the parts.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(frontBT, (frontBT.Width - vertiBohrSet.PosX), posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(frontBT, (frontBT.Width - vertiBohrSet.PosX), posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieSchmaleSeite in this
                            // arrangement.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(frontBT, frontBT.Width - horiBohrSet.PosX, posY - horiBohrSet.PosY, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieSchmaleSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(frontBT, frontBT.Width - horiBohrSet.PosX, posY + horiBohrSet.PosY, frontBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieSchmaleSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // The second coordinate uses the same formula as FrontOben_BodenUnten, but
                        // Standard subtracts PosY here and Side.Standard is fixed.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufBoden)
                            {
                                float posY = (float)item2;

                                // Opposite measures from the front's far face, as front.Thickness
                                // - PosZ past the front's relative Y.
                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(bodenBT, posY - vertiBohrSet.PosY, (frontBT.PositionY - bodenBT.PositionY) + vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                                else
                                {
                                    new BufferPanel(bodenBT, posY + vertiBohrSet.PosY, (frontBT.PositionY - bodenBT.PositionY) + frontBT.Thickness - vertiBohrSet.PosZ, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                            }
                        }
                    }
                }
                // The front's Y end lies against the floor's Y start, and the contact runs along
                // X. The floor comes first in the ranges and in BuildConnectorSet, so Bt1 items go
                // on the floor and DurchgBt drillings into the front. Floor parts use the +90
                // pattern: the contact position first, PosX second, and Standard subtracts PosY.
                if (bauteilPosition == BauteilPositionZueinander.FrontVorne_BodenHinten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufBoden;

                    // The floor's X range (PositionX to PositionX + Width) is first, so list 0
                    // belongs to the floor and list 1 to the front.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(bodenBT.PositionX, bodenBT.PositionX + bodenBT.Width, frontBT.PositionX, frontBT.PositionX + frontBT.Height, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufBoden = kontaktZonen[1];

                    // The floor is the first panel here, the reverse of the two previous
                    // front-floor branches.
                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(bodenBT, frontBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (posY - PosY, PosX, PosZ) with rotation
                                    // (0,0,90), and Opposite gives (posY + PosY, PosX, Thickness -
                                    // PosZ) with (180,0,90).
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY - stkKaufteilset.PosY, stkKaufteilset.PosX, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, 90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY + stkKaufteilset.PosY, stkKaufteilset.PosX, bodenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, 90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the floor use the contact position plus or
                            // minus PosY as the first coordinate and PosX as the second.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(bodenBT, posY - vertiBohrSet.PosY, vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(bodenBT, posY + vertiBohrSet.PosY, vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieLangeSeite, with Z at the
                            // floor's Thickness - PosZ.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(bodenBT, posY - horiBohrSet.PosY, horiBohrSet.PosX, bodenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieLangeSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(bodenBT, posY + horiBohrSet.PosY, horiBohrSet.PosX, bodenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieLangeSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // DurchgBt drillings in the front take the floor's Z relative to the
                        // front's Z plus PosZ as the first coordinate, or from the floor's far
                        // face for Opposite, and the contact position second. Side.Opposite is
                        // fixed here.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufBoden)
                            {
                                float posY = (float)item2;

                                // Standard subtracts PosY and Opposite adds it.
                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(frontBT, (bodenBT.PositionZ - frontBT.PositionZ) + vertiBohrSet.PosZ, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                                else
                                {
                                    new BufferPanel(frontBT, (bodenBT.PositionZ - frontBT.PositionZ) + bodenBT.Thickness - vertiBohrSet.PosZ, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Opposite);
                                }
                            }
                        }
                    }
                }
                // The floor's Y end lies against the front's Y start, with the floor first as in
                // the previous branch. Floor parts use the -90 pattern: the contact position
                // first, Height - PosX second, and Standard adds PosY. Horizontal drillings use
                // inDieStirnseitigeSeite, and DurchgBt drillings get Side.Standard.
                if (bauteilPosition == BauteilPositionZueinander.BodenVorne_FrontHinten)
                {
                    List<float>[] kontaktZonen;
                    List<float> verbindungenBodenZuSeite;
                    List<float> bohrungenAufBoden;

                    // Same ranges and order as FrontVorne_BodenHinten.
                    kontaktZonen = LinearDivision.ComputeFittingPositions(bodenBT.PositionX, bodenBT.PositionX + bodenBT.Width, frontBT.PositionX, frontBT.PositionX + frontBT.Height, ltString, bohrungenX, bohrungenY);
                    verbindungenBodenZuSeite = kontaktZonen[0];
                    bohrungenAufBoden = kontaktZonen[1];

                    foreach (ConnectorCatalog.IVerbinderSet item in ConnectorCatalog.BuildConnectorSet(bodenBT, frontBT, verbinderName))
                    {
                        if (item.BtZuordnung == ConnectorCatalog.BtAssignment.Bt1)
                        {
                            if (item.Typ == ConnectorCatalog.ConnectorType.Stkkaufteil)
                            {
                                ConnectorCatalog.Item_StkKaufteil stkKaufteilset = (ConnectorCatalog.Item_StkKaufteil)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    // Standard gives (posY + PosY, Height - PosX, PosZ) with
                                    // rotation (0,0,-90), and Opposite gives (posY - PosY, Height
                                    // - PosX, Thickness - PosZ) with (180,0,-90).
                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY + stkKaufteilset.PosY, bodenBT.Height - stkKaufteilset.PosX, stkKaufteilset.PosZ),
                                                                new Vector3(0, 0, -90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                    else
                                    {
                                        new Piece(bodenBT,
                                                                stkKaufteilset.KatalogWert,
                                                                stkKaufteilset.Zeichnung,
                                                                stkKaufteilset.Textur,
                                                                new Vector3(posY - stkKaufteilset.PosY, bodenBT.Height - stkKaufteilset.PosX, bodenBT.Thickness - stkKaufteilset.PosZ),
                                                                new Vector3(180, 0, -90),
                                                                stkKaufteilset.ExtrusionsZeichnung);
                                    }
                                }
                            }
                            // Vertical drillings in the floor use Height - PosX as the second
                            // coordinate.
                            if (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr)
                            {
                                ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new BufferPanel(bodenBT, posY + vertiBohrSet.PosY, bodenBT.Height - vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                    else
                                    {
                                        new BufferPanel(bodenBT, posY - vertiBohrSet.PosY, bodenBT.Height - vertiBohrSet.PosX, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, ltAufsbt);
                                    }
                                }
                            }
                            // Horizontal drillings use BoreFace.inDieStirnseitigeSeite in this
                            // arrangement.
                            if (item.Typ == ConnectorCatalog.ConnectorType.HoriBohr)
                            {
                                ConnectorCatalog.Item_HoriBohr horiBohrSet = (ConnectorCatalog.Item_HoriBohr)item;

                                foreach (float item2 in verbindungenBodenZuSeite)
                                {
                                    float posY = (float)item2;

                                    if (ltAufsbt == Side.Standard)
                                    {
                                        new PlacedComponent(bodenBT, posY + horiBohrSet.PosY, bodenBT.Height - horiBohrSet.PosX, bodenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieStirnseitigeSeite, ltAufsbt);
                                    }
                                    else
                                    {
                                        new PlacedComponent(bodenBT, posY - horiBohrSet.PosY, bodenBT.Height - horiBohrSet.PosX, bodenBT.Thickness - horiBohrSet.PosZ, horiBohrSet.Durchmesser, horiBohrSet.Tiefe, 1, 0, BoreFace.inDieStirnseitigeSeite, ltAufsbt);
                                    }
                                }
                            }
                        }
                        // The first coordinate uses the same formula as FrontVorne_BodenHinten,
                        // but Standard adds PosY here and Side.Standard is fixed.
                        if ((item.BtZuordnung == ConnectorCatalog.BtAssignment.DurchgBt) && (item.Typ == ConnectorCatalog.ConnectorType.VertiBohr))
                        {
                            ConnectorCatalog.Item_VertiBohr vertiBohrSet = (ConnectorCatalog.Item_VertiBohr)item;

                            foreach (float item2 in bohrungenAufBoden)
                            {
                                float posY = (float)item2;

                                // For example, with floor Z 40, front Z 0, PosZ 8 and floor
                                // Thickness 19, Standard gives 48 and Opposite gives 51.
                                if (ltAufsbt == Side.Standard)
                                {
                                    new BufferPanel(frontBT, (bodenBT.PositionZ - frontBT.PositionZ) + vertiBohrSet.PosZ, posY + vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                                else
                                {
                                    new BufferPanel(frontBT, (bodenBT.PositionZ - frontBT.PositionZ) + bodenBT.Thickness - vertiBohrSet.PosZ, posY - vertiBohrSet.PosY, vertiBohrSet.Tiefe, vertiBohrSet.Durchmesser, 1, 0, 0, Side.Standard);
                                }
                            }
                        }
                    }
                }
                #endregion
                // Each position value other than Unbekannt has one branch above, so exactly one
                // has run by this point. The result is true even when the catalog set or the
                // position lists were empty and nothing was placed.
                return true;
            }
            catch (Exception ex)
            {
                string tempString;

                // The report is built up line by line. Both panels are checked for null because
                // the exception can come from any step above.
                tempString = "";

                if (bt1 != null)
                {
                    tempString = tempString + "Bauteil1: " + bt1.Material + " " + bt1.Width + " x " + bt1.Height + " x " + bt1.Sheet.Thickness + "\n";
                }
                else
                {
                    tempString = tempString + "Bauteil1 ist null" + "\n";
                }
                if (bt2 != null)
                {
                    tempString = tempString + "Bauteil2: " + bt2.Material + " " + bt2.Width + " x " + bt2.Height + " x " + bt2.Sheet.Thickness + "\n";
                }
                else
                {
                    tempString = tempString + "Bauteil2 ist null" + "\n";
                }
                // The connector name is added to the report only when bt1 is not null.
                if (bt1 != null)
                {
                    tempString = tempString + "Verbinder: " + verbinderName + "\n";
                }

                // Shows the report with the exception message and returns false instead of
                // rethrowing, so callers see only the boolean.
                MessageBox.Show("Allgemeiner Fehler in Modul Verbinde.ZweiBauteile()\n" + tempString + "\n\nExceptionMessage: " + ex.Message);

                return false;
            }
        }

        /// <summary>
        /// Classifies a panel by exact equality of its three rotation angles. (0,0,0) is Boden,
        /// (0,-90,0) is Seite, (0,-90,-90) is Front, and anything else is Unbekannt. Because the
        /// test is exact, a Y rotation of 90 instead of -90 gives Unbekannt, and Connect then stops
        /// with a message. bt must not be null.
        /// </summary>
        public static Bauteilausrichtung GetOrientation(Panel3 bt)
        {
            // Checked in order, but the three angle combinations are distinct, so at most one can
            // match.
            if ((bt.RotationX == 0) && (bt.RotationY == 0) && (bt.RotationZ == 0))
            {
                return Bauteilausrichtung.Boden;
            }
            if ((bt.RotationX == 0) && (bt.RotationY == -90) && (bt.RotationZ == 0))
            {
                return Bauteilausrichtung.Seite;
            }
            // The side and front cases differ only in the Z rotation.
            if ((bt.RotationX == 0) && (bt.RotationY == -90) && (bt.RotationZ == -90))
            {
                return Bauteilausrichtung.Front;
            }

            // Any other combination of angles ends here.
            return Bauteilausrichtung.Unbekannt;
        }

        /// <summary>
        /// Decides how two of the three role panels meet, testing in a fixed order and returning
        /// the first match. Exactly two arguments must be non-null; with one, none or all three
        /// set, no case applies and the result is Unbekannt. The extents it assumes are: floor X to
        /// X+Width, Y to Y+Height, Z to Z+Thickness; side X-Thickness to X, Y to Y+Height, Z to
        /// Z+Width; front X to X+Height, Y to Y+Thickness, Z to Z+Width.
        /// </summary>
        public static BauteilPositionZueinander GetRelativePosition(Panel3 bodenBT, Panel3 seitenBT, Panel3 frontBT, float maximalZulaessigerAnschlagAbstand)
        {
            try
            {
                // Floor and side. The first two cases test the X faces together with an overlap on
                // Z, and the last two test only the Z faces.
                if ((bodenBT != null) && (seitenBT != null) && (frontBT == null))
                {
                    // Side to the left of the floor: side.X, the side's far face, must be level
                    // with floor.X. The second test checks overlap on Z: the centres of the two Z
                    // ranges must be closer than half their summed lengths. For example, side Z 0
                    // with Width 560 (centre 280) and floor Z 20 with Thickness 19 (centre 29.5)
                    // are 250.5 apart, which is less than 289.5, so they overlap.
                    if (IstGleichMitToleranz(seitenBT.PositionX, bodenBT.PositionX, maximalZulaessigerAnschlagAbstand) && IstGleichMitToleranz(seitenBT.PositionZ + seitenBT.Width / 2, bodenBT.PositionZ + bodenBT.Thickness / 2, seitenBT.Width / 2 + bodenBT.Thickness / 2))
                    {
                        return BauteilPositionZueinander.SeiteLinks_BodenRechts;
                    }
                    else
                        if (IstGleichMitToleranz(bodenBT.PositionX + bodenBT.Width + seitenBT.Thickness, seitenBT.PositionX, maximalZulaessigerAnschlagAbstand) && IstGleichMitToleranz(seitenBT.PositionZ + seitenBT.Width / 2, bodenBT.PositionZ + bodenBT.Thickness / 2, seitenBT.Width / 2 + bodenBT.Thickness / 2))
                        {
                            // Reached when the floor's end X + Width plus the side's Thickness is
                            // level with side.X, with the same Z overlap test. For example, with
                            // floor X 0, Width 500 and side Thickness 19, a side X of 519.3 is
                            // within 0.6 of 519.
                            return BauteilPositionZueinander.BodenLinks_SeiteRechts;
                        }
                        else
                            if (IstGleichMitToleranz(bodenBT.PositionZ, seitenBT.PositionZ + seitenBT.Width, maximalZulaessigerAnschlagAbstand))
                            {
                                // The floor's Z start is level with the side's Z end. There is no
                                // second-axis test, so a pair that also passes an earlier case is
                                // classified by that earlier case.
                                return BauteilPositionZueinander.BodenOben_SeiteUnten;
                            }
                            else
                                if (IstGleichMitToleranz(bodenBT.PositionZ + bodenBT.Thickness, seitenBT.PositionZ, maximalZulaessigerAnschlagAbstand))
                                {
                                    // The floor's Z end (Z + Thickness) is level with the side's Z
                                    // start.
                                    return BauteilPositionZueinander.SeiteOben_BodenUnten;
                                }
                }

                // Side and front. The first two cases test the X faces with an overlap on Y, and
                // the last two test only the Y faces.
                if ((bodenBT == null) && (seitenBT != null) && (frontBT != null))
                {
                    // The front's X end plus the side's Thickness must be level with side.X, and
                    // the Y ranges (side Y to Y+Height, front Y to Y+Thickness) must overlap by
                    // the centre test.
                    if (IstGleichMitToleranz(frontBT.PositionX + frontBT.Height + seitenBT.Thickness, seitenBT.PositionX, maximalZulaessigerAnschlagAbstand) && IstGleichMitToleranz(seitenBT.PositionY + seitenBT.Height / 2, frontBT.PositionY + frontBT.Thickness / 2, seitenBT.Height / 2 + frontBT.Thickness / 2))
                    {
                        return BauteilPositionZueinander.FrontLinks_SeiteRechts;
                    }
                    else
                        if (IstGleichMitToleranz(seitenBT.PositionX, frontBT.PositionX, maximalZulaessigerAnschlagAbstand) && IstGleichMitToleranz(seitenBT.PositionY + seitenBT.Height / 2, frontBT.PositionY + frontBT.Thickness / 2, seitenBT.Height / 2 + frontBT.Thickness / 2))
                        {
                            // side.X must be level with front.X, with the same Y overlap test.
                            return BauteilPositionZueinander.SeiteLinks_FrontRechts;
                        }
                        else
                            if (IstGleichMitToleranz(frontBT.PositionY + frontBT.Thickness, seitenBT.PositionY, maximalZulaessigerAnschlagAbstand))
                            {
                                // The front's Y end is level with the side's Y start.
                                return BauteilPositionZueinander.FrontVorne_SeiteHinten;
                            }
                            else
                                if (IstGleichMitToleranz(seitenBT.PositionY + seitenBT.Height, frontBT.PositionY, maximalZulaessigerAnschlagAbstand))
                                {
                                    // The side's Y end is level with the front's Y start.
                                    return BauteilPositionZueinander.SeiteVorne_FrontHinten;
                                }
                }

                // Floor and front. The first two cases test the Z faces with an overlap on Y, and
                // the last two test only the Y faces.
                if ((bodenBT != null) && (seitenBT == null) && (frontBT != null))
                {
                    // front.Z must be level with the floor's Z end, and the Y ranges (floor Y to
                    // Y+Height, front Y to Y+Thickness) must overlap by the centre test.
                    if (IstGleichMitToleranz(frontBT.PositionZ, bodenBT.PositionZ + bodenBT.Thickness, maximalZulaessigerAnschlagAbstand) && IstGleichMitToleranz(frontBT.PositionY + frontBT.Thickness / 2, bodenBT.PositionY + bodenBT.Height / 2, bodenBT.Height / 2 + frontBT.Thickness / 2))
                    {
                        return BauteilPositionZueinander.FrontOben_BodenUnten;
                    }
                    else
                        if (IstGleichMitToleranz(frontBT.PositionZ + frontBT.Width, bodenBT.PositionZ, maximalZulaessigerAnschlagAbstand) && IstGleichMitToleranz(frontBT.PositionY + frontBT.Thickness / 2, bodenBT.PositionY + bodenBT.Height / 2, bodenBT.Height / 2 + frontBT.Thickness / 2))
                        {
                            // The front's Z end must be level with the floor's Z start, with the
                            // same Y overlap test.
                            return BauteilPositionZueinander.BodenOben_FrontUnten;
                        }
                        else
                            if (IstGleichMitToleranz(frontBT.PositionY + frontBT.Thickness, bodenBT.PositionY, maximalZulaessigerAnschlagAbstand))
                            {
                                // The front's Y end is level with the floor's Y start.
                                return BauteilPositionZueinander.FrontVorne_BodenHinten;
                            }
                            else
                                if (IstGleichMitToleranz(bodenBT.PositionY + bodenBT.Height, frontBT.PositionY, maximalZulaessigerAnschlagAbstand))
                                {
                                    // The floor's Y end is level with the front's Y start.
                                    return BauteilPositionZueinander.BodenVorne_FrontHinten;
                                }
                }
                // Reached when no case in the matching pair block passed, or when the null pattern
                // fits none of the three blocks.
                return BauteilPositionZueinander.Unbekannt;
            }
            catch (Exception ex)
            {
                // Shows the message and returns Unbekannt, which makes Connect return false
                // without a second message.
                MessageBox.Show("Allgemeiner Fehler im Modul: Verbinden.GibBauteilPositionZueinander()\nExceptionMessage: " + ex.Message);
                return BauteilPositionZueinander.Unbekannt;
            }
        }


        /// <summary>
        /// Returns true when x lies strictly inside (y - tolleranz, y + tolleranz). For example,
        /// with y 10 and tolerance 0.6, both 10.5 and 9.5 pass while 10.7 fails. A zero or negative
        /// tolerance never passes, and NaN in any argument makes both comparisons false.
        /// </summary>
        private static bool IstGleichMitToleranz(float x, float y, float tolleranz)
        {
            try
            {
                // Both bounds are exclusive, so a difference exactly equal to the tolerance does
                // not count as equal.
                if (x > y - tolleranz && x < y + tolleranz)
                {
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Allgemeiner Fehler in Modul: IstGleichMitTolleranz()\nExceptionMessage: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Arrangement of two panels, named by each panel's role and its direction relative to the
        /// other. Connect has one branch for every value except Unbekannt.
        /// </summary>
        public enum BauteilPositionZueinander
        {
            SeiteLinks_BodenRechts,
            BodenLinks_SeiteRechts,
            BodenOben_SeiteUnten,
            SeiteOben_BodenUnten,
            FrontLinks_SeiteRechts,
            SeiteLinks_FrontRechts,
            FrontVorne_SeiteHinten,
            SeiteVorne_FrontHinten,
            FrontVorne_BodenHinten,
            BodenVorne_FrontHinten,
            FrontOben_BodenUnten,
            BodenOben_FrontUnten,
            /// <summary>
            /// Passed into Connect, this value means "detect the arrangement"; returned from
            /// GetRelativePosition, it means no arrangement matched.
            /// </summary>
            Unbekannt
        }

        /// <summary>
        /// Panel role derived from rotation by GetOrientation. Connect uses it to fill the floor,
        /// side and front slots.
        /// </summary>
        public enum Bauteilausrichtung
        {
            Seite,
            Boden,
            Front,
            /// <summary>
            /// Returned for any rotation other than the three listed in GetOrientation. Connect
            /// stops with a message when it sees this value.
            /// </summary>
            Unbekannt
        }

        /// <summary>
        /// Bestimmt maximale Überdeckung und %Überdeckung in "Längeneinheiten"
        /// Berücksichtigt Bauteilausrichtung.
        /// </summary>
        /// <param name="ueberdeckung">%Überdeckung</param>
        /// <returns>Laenge der maximalen Überdeckung, oder -1 wenn zwei Bauteile nicht überdeckend angeordnet sind</returns>
        public static float GetOverlap(Panel3 BT1, Panel3 BT2, out bool ueberdeckung, out float ueberdeckungsMass)
        {
            // Unlike Connect, this method takes the roles from the Orientation property
            // (Panel3.Ausrichtung), not from the rotation angles. It uses the same extents as
            // GetRelativePosition: side X from PositionX - Thickness to PositionX, floor Z from
            // PositionZ to PositionZ + Thickness, front Y from PositionY to PositionY + Thickness.
            // For each pair it first tests which faces touch, then checks that both cross
            // differences on the other axis are non-negative and returns the smaller one.
            Panel3.Ausrichtung A1;
            Panel3.Ausrichtung A2;
            
            Panel3 seite;
            Panel3 boden;
            Panel3 front;

            bool ausrichtungVorhanden;
            bool bodenVorhanden;
            bool seiteVorhanden;

            // This tolerance is tighter than the 0.6 that Connect passes to GetRelativePosition.
            float toleranzbereich = .2f;

            // The out values are set before any early return, so every exit leaves them defined,
            // as false and 0 unless an overlap is found.
            ueberdeckung = false;
            ueberdeckungsMass = 0f;
            if ((BT1 == null) || (BT2 == null))
            {
                return -1f;
            }

            // An Orientation equal to the enum's zero value counts as missing; the literal 0
            // converts to any enum type.
            if ((BT1.Orientation == 0) || (BT2.Orientation == 0))
            {
                return -1f;
            }

            // Two panels with the same orientation have no overlap in this sense, so the result is
            // -1.
            if (BT1.Orientation == BT2.Orientation)
            {
                return -1f;
            }

            A1 = BT1.Orientation;

            // The same slot idea as in Connect: each panel lands in the slot for its orientation.
            boden = null; seite = null; front = null;

            // The default case leaves all slots untouched.
            switch (A1)
            {
                case Panel3.Ausrichtung.wieBoden:
                    boden = BT1;
                    break;
                case Panel3.Ausrichtung.wieSeite :
                    seite = BT1;
                    break;
                case Panel3.Ausrichtung.wieFront:
                    front = BT1;
                    break;
                default:
                    break;
            }

            // The two orientations are known to differ, so BT2 fills a different slot from BT1.
            A2 = BT2.Orientation;
            switch (A2)
            {
                case Panel3.Ausrichtung.wieBoden:
                    boden = BT2;
                    break;
                case Panel3.Ausrichtung.wieSeite:
                    seite = BT2;
                    break;
                case Panel3.Ausrichtung.wieFront:
                    front = BT2;
                    break;
                default:
                    break;
            }

            // Each flag is true when its slot stayed empty, which shows which pair is present: no
            // front means side and floor, no floor means side and front, no side means floor and
            // front. They are tested in that order, so only one block runs.
            ausrichtungVorhanden = (front == null);
            bodenVorhanden = (boden == null);
            seiteVorhanden = (seite == null);

            // Side and floor. The shared length is measured along Y, and the touching tests are on
            // X, then on Z.
            if (ausrichtungVorhanden)
            {
                float seiteVorne;
                float seiteHinten;
                float seiteLinks;
                float seiteRechts;
                float bodenLinks;
                float bodenRechts;
                float bodenOben;
                float bodenUnten;
                float ueberanderVon;
                float ueberanderBis;

                //Seitenposition
                seiteVorne = seite.PositionX - seite.Thickness; seiteHinten = seite.PositionX;
                // The side spans X from PositionX - Thickness (seiteVorne) to PositionX
                // (seiteHinten), and Z from PositionZ to PositionZ + Width.
                seiteLinks = seite.PositionZ; seiteRechts = seite.PositionZ + seite.Width;

                //Bodenposition
                bodenLinks = boden.PositionZ; bodenRechts = boden.PositionZ + boden.Thickness;
                // The floor spans Z across its thickness and X across its Width.
                bodenUnten = boden.PositionX; bodenOben = boden.PositionX + boden.Width;

                //Untereinander
                ueberanderVon = (boden.PositionY > seite.PositionY) ? boden.PositionY : seite.PositionY;
                // ueberanderVon and ueberanderBis are the later start and the earlier end of the
                // two Y ranges, so their difference is the length shared along Y. For example,
                // floor Y 0 to 560 and side Y 20 to 600 give 20 to 560, which is 540. The
                // difference is not clamped at zero, so ranges that do not meet give a negative
                // ueberdeckungsMass.
                ueberanderBis = (boden.PositionY + boden.Height < seite.PositionY + seite.Height) ? boden.PositionY + boden.Height : seite.PositionY + seite.Height;

                //Testen ob horizontal verbunden wird.
                if (IstGleichMitToleranz(seiteHinten, bodenUnten, toleranzbereich) || IstGleichMitToleranz(bodenOben, seiteVorne, toleranzbereich))
                {
                    // Reached when the panels touch along X within 0.2: the side's far face meets
                    // the floor's start, or the floor's end meets the side's near face.
                    float differenzLinkeBodenKante_zu_rechteSeitenKante;
                    float differenzRechteBodenKante_zu_linkeSeitenKante;

                    // The Z overlap is checked from both directions. A negative difference means
                    // the floor lies completely beside the side on Z, which returns -1.
                    differenzLinkeBodenKante_zu_rechteSeitenKante = seiteRechts - bodenLinks;

                    if (differenzLinkeBodenKante_zu_rechteSeitenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    // Second cross difference: the floor's Z end minus the side's Z start.
                    differenzRechteBodenKante_zu_linkeSeitenKante = bodenRechts - seiteLinks;

                    if (differenzRechteBodenKante_zu_linkeSeitenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    ueberdeckung = true;
                    // Set only once both differences are non-negative, using the Y range computed
                    // above.
                    ueberdeckungsMass = ueberanderBis - ueberanderVon;

                    // Returns the smaller cross difference. For example, with side Z 0 to 560 and
                    // floor Z 540 to 559, the differences are 20 and 559, so the result is 20.
                    if (differenzLinkeBodenKante_zu_rechteSeitenKante < differenzRechteBodenKante_zu_linkeSeitenKante)
                    {
                        return differenzLinkeBodenKante_zu_rechteSeitenKante;
                    }

                    return differenzRechteBodenKante_zu_linkeSeitenKante;
                }

                // Reached when the panels touch along Z instead. The cross differences are then
                // taken on X, using the same X extents.
                if (IstGleichMitToleranz(bodenRechts, seiteLinks, toleranzbereich) || IstGleichMitToleranz(seiteRechts, bodenLinks, toleranzbereich))
                {
                    float differenzObereBodenKante_zu_vordereSeitenKante;
                    float differenzVordereSeitenKante_zu_HintereBodenKante;

                    // For example, with side X 481 to 500 (Thickness 19) and floor X 0 to 500, the
                    // two differences are 500 and 19, so the smaller one, 19, is returned.
                    differenzVordereSeitenKante_zu_HintereBodenKante = seiteHinten - bodenUnten;
                    if (differenzVordereSeitenKante_zu_HintereBodenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    // The floor's X end minus the side's near face; a negative value means the
                    // floor ends before the side begins.
                    differenzObereBodenKante_zu_vordereSeitenKante = bodenOben - seiteVorne;
                    
                    if (differenzObereBodenKante_zu_vordereSeitenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    ueberdeckung = true;

                    ueberdeckungsMass = ueberanderBis - ueberanderVon;

                    // The smaller difference is returned, as in the X case.
                    if (differenzVordereSeitenKante_zu_HintereBodenKante < differenzObereBodenKante_zu_vordereSeitenKante)
                    {
                        return differenzVordereSeitenKante_zu_HintereBodenKante;
                    }

                    return differenzObereBodenKante_zu_vordereSeitenKante;
                }
            }
            else if (bodenVorhanden)
            {
                // Side and front. The shared length is measured along Z, and the touching tests
                // are on X, then on Y.
                float seiteVorne;
                float seiteHinten;
                float seiteOben;
                float seiteUnten;
                float frontHinten;
                float frontVorne;
                float frontUnten;
                float frontOben;
                float ueberanderVon;
                float ueberanderBis;

                //Seitenposition
                seiteVorne = seite.PositionX - seite.Thickness; seiteHinten = seite.PositionX;
                // The side's Y extent runs from PositionY to PositionY + Height.
                seiteUnten = seite.PositionY; seiteOben = seite.PositionY + seite.Height;

                //Frontposition
                frontHinten = front.PositionX; frontVorne = front.PositionX + front.Height;
                // The front spans X across its Height and Y across its Thickness, the same extents
                // GetRelativePosition uses for a front.
                frontUnten = front.PositionY; frontOben = front.PositionY + front.Thickness;

                //Untereinander
                ueberanderVon = (seite.PositionZ > front.PositionZ) ? seite.PositionZ : front.PositionZ;
                // The later start and earlier end of the two Z ranges; their difference is the
                // shared Z length and is not clamped at zero.
                ueberanderBis = (seite.PositionZ + seite.Width < front.PositionZ + front.Width) ? seite.PositionZ + seite.Width : front.PositionZ + front.Width;

                //Testen ob horizontal verbunden wird.
                if (IstGleichMitToleranz(seiteHinten, frontHinten, toleranzbereich) || IstGleichMitToleranz(frontVorne, seiteVorne, toleranzbereich))
                {
                    // Reached when the side's far face is level with the front's X start, or the
                    // front's X end is level with the side's near face. The cross differences are
                    // then taken on Y.
                    float differenzObereFrontKante_zu_untereSeitenKante;
                    float differenzObereSeitenKante_zu_untereFrontKante;

                    // The front's Y end minus the side's Y start; a negative value returns -1.
                    differenzObereFrontKante_zu_untereSeitenKante = frontOben - seiteUnten;

                    if (differenzObereFrontKante_zu_untereSeitenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    differenzObereSeitenKante_zu_untereFrontKante = seiteOben - frontUnten;

                    if (differenzObereSeitenKante_zu_untereFrontKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    ueberdeckung = true;
                    ueberdeckungsMass = ueberanderBis - ueberanderVon;

                    // Returns the smaller of the two Y differences.
                    if (differenzObereFrontKante_zu_untereSeitenKante < differenzObereSeitenKante_zu_untereFrontKante)
                    {
                        return differenzObereFrontKante_zu_untereSeitenKante;
                    }

                    return differenzObereSeitenKante_zu_untereFrontKante;
                }

                // Reached when the panels touch along Y; the cross differences are then taken on
                // X.
                if (IstGleichMitToleranz(frontOben, seiteUnten, toleranzbereich) || IstGleichMitToleranz(seiteOben, frontUnten, toleranzbereich))
                {
                    float differenzHintereSeitenKante_zu_hintereFrontKante;
                    float differenzVordereFrontKante_zu_vordereSeitenKante;

                    // The side's far face minus the front's X start.
                    differenzHintereSeitenKante_zu_hintereFrontKante = seiteHinten - frontHinten;
                    
                    if (differenzHintereSeitenKante_zu_hintereFrontKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    differenzVordereFrontKante_zu_vordereSeitenKante = frontVorne - seiteVorne;
                    
                    if (differenzVordereFrontKante_zu_vordereSeitenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    ueberdeckung = true;

                    ueberdeckungsMass = ueberanderBis - ueberanderVon;

                    // Returns the smaller of the two X differences.
                    if (differenzHintereSeitenKante_zu_hintereFrontKante < differenzVordereFrontKante_zu_vordereSeitenKante)
                    {
                        return differenzHintereSeitenKante_zu_hintereFrontKante;
                    }

                    return differenzVordereFrontKante_zu_vordereSeitenKante;
                }

            }
            else if (seiteVorhanden)
            {
                // Floor and front. The shared length is measured along X, and the touching tests
                // are on Z, then on Y.
                float bodenVorne;
                float bodenHinten;
                float bodenLinks;
                float bodenRechts;
                float frontVorne;
                float frontHinten;
                float frontLinks;
                float frontRechts;
                float ueberanderVon;
                float ueberanderBis;

                //Bodenposition
                bodenVorne = boden.PositionY; bodenHinten = boden.PositionY + boden.Height;
                // The floor's Z extent is its thickness, from PositionZ to PositionZ + Thickness.
                bodenLinks = boden.PositionZ; bodenRechts = boden.PositionZ + boden.Thickness;

                //Frontposition
                frontVorne = front.PositionY; frontHinten = front.PositionY + front.Thickness;
                // The front spans Y across its Thickness and Z across its Width.
                frontLinks = front.PositionZ; frontRechts = front.PositionZ + front.Width;

                //Untereinander
                ueberanderVon = (boden.PositionX > front.PositionX) ? boden.PositionX : front.PositionX;
                // The shared length along X uses the floor's Width and the front's Height. As in
                // the other blocks, it is the plain difference and may be negative.
                ueberanderBis = (boden.PositionX + boden.Width < front.PositionX + front.Height) ? boden.PositionX + boden.Width : front.PositionX + front.Height;

                //Testen ob horizontal verbunden wird.
                if (IstGleichMitToleranz(bodenRechts, frontLinks, toleranzbereich) || IstGleichMitToleranz(frontRechts, bodenLinks, toleranzbereich))
                {
                    // Reached when the panels touch along Z; the cross differences are then taken
                    // on Y.
                    float differenzHintereFrontKante_zu_vordereBodenKante;
                    float differenzHintereBodenKante_zu_vordereFrontKante;

                    // The front's Y end minus the floor's Y start; a negative value returns -1.
                    differenzHintereFrontKante_zu_vordereBodenKante = frontHinten - bodenVorne;

                    if (differenzHintereFrontKante_zu_vordereBodenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    differenzHintereBodenKante_zu_vordereFrontKante = bodenHinten - frontVorne;

                    if (differenzHintereBodenKante_zu_vordereFrontKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    ueberdeckung = true;
                    ueberdeckungsMass = ueberanderBis - ueberanderVon;

                    // Returns the smaller of the two Y differences.
                    if (differenzHintereFrontKante_zu_vordereBodenKante < differenzHintereBodenKante_zu_vordereFrontKante)
                    {
                        return differenzHintereFrontKante_zu_vordereBodenKante;
                    }

                    return differenzHintereBodenKante_zu_vordereFrontKante;
                }

                // Reached when the panels touch along Y; the cross differences are then taken on
                // Z.
                if (IstGleichMitToleranz(frontHinten, bodenVorne, toleranzbereich) || IstGleichMitToleranz(bodenHinten, frontVorne, toleranzbereich))
                {
                    float differenzRechteBodenKante_zu_linkeFrontKante;
                    float differenzRechteFrontKante_zu_linkeBodenKante;

                    // For example, with floor Z 0 to 19 and front Z 0 to 560, the differences are
                    // 19 and 560, so the result is 19.
                    differenzRechteBodenKante_zu_linkeFrontKante = bodenRechts - frontLinks;

                    if (differenzRechteBodenKante_zu_linkeFrontKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    differenzRechteFrontKante_zu_linkeBodenKante = frontRechts - bodenLinks;

                    if(differenzRechteFrontKante_zu_linkeBodenKante < 0)
                    {
                        ueberdeckung = false;
                        ueberdeckungsMass = 0f;
                        return -1f;
                    }

                    ueberdeckung = true;

                    ueberdeckungsMass = ueberanderBis - ueberanderVon;

                    // Returns the smaller of the two Z differences.
                    if (differenzRechteBodenKante_zu_linkeFrontKante < differenzRechteFrontKante_zu_linkeBodenKante)
                    {
                        return differenzRechteBodenKante_zu_linkeFrontKante;
                    }

                    return differenzRechteFrontKante_zu_linkeBodenKante;
                }

            }

            // Reached when neither touching test in the chosen block passed within 0.2.
            ueberdeckung = false;
            ueberdeckungsMass = 0f;
            return -1f;
        }
    }
}
