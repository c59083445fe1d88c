using System;
using System.Windows.Forms;


using graficInterface;


namespace Core
{
    public static partial class BufferCatalog
    {
        /// <summary>
        /// Places a push-to-open fitting for the door Tuer on the Oberboden, the Unterboden or a
        /// side panel. It returns false when the system or hinge side is unknown or the needed
        /// neighbour is missing. After failed plausibility checks it still returns true; those
        /// problems appear only as PartInfo entries on Tuer.Board. Oberbodens must not be null, and
        /// an empty array means there is no Oberboden.
        /// </summary>
        public static bool AddPushToOpenFitting(
          Panel3 Tuer,
          PushToOpenAnschlagsSeite AnschlagsSeite,
          PushToOpenPosition Position,
          Panel3 RechteTuer,
          Panel3 LinkeTuer,
          Panel3[] Oberbodens,
          Panel3 Unterboden,
          float PositionSeite,
          PushToOpenÖffnungsSysteme ÖffnungsSystem
          )
        {
            //Daten für P2o PinStrong
            bool test = true;

            //ÖffnungsSystem auf Fertigungshinweise setzen
            switch (ÖffnungsSystem)
            {
                // The fitting Piece on the door is added before any check. It therefore remains
                // when a later check returns, and also when the position is nicht_vorgebohrt.
                case PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau:
                    new Piece(Tuer, "P2oÖffSys_PinStrongLH_LiGrau", "", "", new Vector3(), new Vector3());
                    break;
                case PushToOpenÖffnungsSysteme.PinStrong_Weiss:
                    new Piece(Tuer, "P2oÖffSys_PinStrongLH_Weiss", "", "", new Vector3(), new Vector3());
                    break;
                case PushToOpenÖffnungsSysteme.PinStrong_Anthrazit:
                    new Piece(Tuer, "P2oÖffSys_PinStrongLH_Anthrazit", "", "", new Vector3(), new Vector3());
                    break;
                default:
                    MessageBox.Show("Das Pusht to open Öffnungssystem \"" + ÖffnungsSystem.ToString() + "\" ist nicht bekannt!" +
                                  "\nEs wird kein ÖffnungsSystem eingefügt", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }

            //bei nicht vorgebohrter Type muss nichts gemacht werden
            if (Position == PushToOpenPosition.nicht_vorgebohrt)
                return true;


            //haben wir jetzt einen vorhandenen Oberboden
            Panel3 usableOberboden = Oberbodens.Length > 0 ? Oberbodens[0] : null;

            //Obere Kante der Tür bestimmen, daran wird der passende Oberboden gesucht
            float Seitenkante = Tuer.PositionY + Tuer.Thickness;
            // The search starts from the first entry. The last Oberboden wins if it starts below
            // Seitenkante + 10, reaches beyond Seitenkante + 50, and starts no more than 3 mm
            // above the door top. With Seitenkante 19, PositionY 0 and Height 560 qualify (0 < 29,
            // 560 > 69).
            foreach (Panel3 Oberboden in Oberbodens)
            {
                if (Oberboden.PositionY < Seitenkante + 10 && Oberboden.PositionY + Oberboden.Height > Seitenkante + 50 && Oberboden.PositionZ <= Tuer.PositionZ + Tuer.Width + 3)
                    usableOberboden = Oberboden;
            }

            // This is positive when the door reaches past the Oberboden's underside; a door top at
            // 2000 against PositionZ 1998 gives 2.
            float TuerOberVon = 0;//Überstand der Tür über den Oberboden
            if (usableOberboden != null)
                TuerOberVon = Tuer.PositionZ + Tuer.Width - usableOberboden.PositionZ;

            float TuerUnterVon = 0;//Überstand der Tür über den Unterboden
            if (Unterboden != null)
                TuerUnterVon = Unterboden.PositionZ + Unterboden.Thickness - Tuer.PositionZ;

            float TuerRechtsVon = 0;//Überstand der Tür über den rechten Kronprinzen
            if (RechteTuer != null)
                TuerRechtsVon = RechteTuer.PositionX - Tuer.PositionX;

            // The door's Height runs along X here. Door X 0 and Height 600, with a side at X 619
            // and Thickness 19, give 0.
            float TuerLinksVon = 0;//Überstand der Tür über den linken Kronprinzen
            if (LinkeTuer != null)
                TuerLinksVon = Tuer.PositionX + Tuer.Height - (LinkeTuer.PositionX - LinkeTuer.Thickness);

            //Plausibilitätscheck
            //Wenn wir einen Oberboden wollen, aber gar keiner gefunden wurde, dann diesen losen beschlag dem Fertigungspapier beilegen
            if (usableOberboden == null && Position == PushToOpenPosition.an_Oberboden)
            {
                PartInfo a = new PartInfo("kein Oberboden für Push to open", "Der Oberboden ist nicht geeignet für Push to Open, der Beschlag wird lose beigelegt", new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                Tuer.Board.Segments.Add(a);
                return false;
            }

            //Wenn wir einen Unterboden wollen, aber gar keiner übergeben wurde, dann diesen losen beschlag dem Fertigungspapier beilegen
            if (Unterboden == null && Position == PushToOpenPosition.an_Unterboden)
            {
                PartInfo a = new PartInfo("kein Unterboden für Push to open", "Der Unterboden ist nicht geeignet für Push to Open, der Beschlag wird lose beigelegt", new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                Tuer.Board.Segments.Add(a);
                return false;
            }

            //Wenn wir eine Seite wollen, aber gar keine gefunden wurde, dann diesen losen Pin dem Fertigungspapier beilegen
            if ((RechteTuer == null || LinkeTuer == null) && Position == PushToOpenPosition.an_Seite)
            {
                PartInfo a = new PartInfo("keine Seite für Push to open", "Die Seite ist nicht geeignet für Push to Open, der Beschlag wird lose beigelegt", new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                Tuer.Board.Segments.Add(a);
                return false;
            }

            //Luft bestimmen
            float Luft = 0;//die minimal notwendigen abstände des Beschlages ohne Öffnung zur Tür
            string ÖffnungsSystemText = "";//je nach ÖffnungsSystem wird LuftMin unterschiedlich


            switch (ÖffnungsSystem)
            {
                case PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau:
                    Luft = -4;//der PinStrong Langhub benötigt Anschnitt je nach AnlageSeite am Oberboden, Unterboden oder rechtem/linkem Kronprinz
                    ÖffnungsSystemText = "Pin Strong Langhub lichtgrau";
                    break;
                case PushToOpenÖffnungsSysteme.PinStrong_Weiss:
                    Luft = -4;//der PinStrong Langhub benötigt Anschnitt je nach AnlageSeite am Oberboden, Unterboden oder rechtem/linkem Kronprinz
                    ÖffnungsSystemText = "Pin Strong Langhub weiss";
                    break;
                case PushToOpenÖffnungsSysteme.PinStrong_Anthrazit:
                    Luft = -4;//der PinStrong Langhub benötigt Anschnitt je nach AnlageSeite am Oberboden, Unterboden oder rechtem/linkem Kronprinz
                    ÖffnungsSystemText = "Pin Strong Langhub anthrazit";
                    break;
            }
            switch (Position)
            {
                case PushToOpenPosition.an_Oberboden:
                    // Luft is -4 for every system, so an overhang of -4 passes and -5 is reported.
                    if (TuerOberVon < Luft)
                    {
                        PartInfo a = new PartInfo("Türauflage für P2o zu gering", "Die Tür ist für das Push to open Öffnungssystem \"" + ÖffnungsSystemText + "\" zu klein, max eine Fuge von 3mm",
                                                                new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                        test = false;//bereits hier wird die Plausibilität überprüft, man lässt aber den restlichen Code laufen
                        Tuer.Board.Segments.Add(a);
                    }
                    break;
                case PushToOpenPosition.an_Unterboden:
                    if (TuerUnterVon < Luft)
                    {
                        PartInfo a = new PartInfo("Türauflage für P2o zu gering", "Die Tür ist für das Push to open Öffnungssystem \"" + ÖffnungsSystemText + "\" zu klein, max eine Fuge von 3mm",
                                                                new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                        test = false;//bereits hier wird die Plausibilität überprüft, man lässt aber den restlichen Code laufen
                        Tuer.Board.Segments.Add(a);
                    }
                    break;
                case PushToOpenPosition.an_Seite:
                    if (AnschlagsSeite == PushToOpenAnschlagsSeite.links)//das hier muss nur geprüft werden, wenn wir auf der linken Seite den Beschlag anbringen
                        if (TuerLinksVon < Luft)
                        {
                            PartInfo a = new PartInfo("Türauflage für P2o zu gering", "Die Tür ist für das Push to open Öffnungssystem \"" + ÖffnungsSystemText + "\" zu klein, max eine Fuge von 3mm",
                                                                 new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                            test = false;//bereits hier wird die Plausibilität überprüft, man lässt aber den restlichen Code laufen
                            Tuer.Board.Segments.Add(a);
                        }
                    break;
            }
            //zu guter letzt noch den Beschlag schauen, ob er überhaupt an der Tür angebracht werden kann
            if (Position == PushToOpenPosition.an_Seite && PositionSeite > Tuer.Width - 10)
            {
                // Example: with a door Width of 700, any PositionSeite above 690 is rejected.
                PartInfo a = new PartInfo("P2o Position ausserhalb des Türbereichs", "Die Position des Push to open Öffnungssystems liegt außerhalb des Türbereiches", new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                Tuer.Board.Segments.Add(a);//dieser Beschlag kann nicht funktionieren
                test = false;
            }

            //wenn an der entsprechenden Stelle virtuelle Bodenplatten sind, dann kann ein Blindbohrer nicht nachträglich gesetzt werden
            switch (Position)
            {
                case PushToOpenPosition.an_Oberboden:
                    if (usableOberboden != null && usableOberboden.IsHidden)
                    {
                        PartInfo a = new PartInfo("Der P2o Beschlag kann nicht an einem virtuellen Oberboden befestigt werden", "Das Push to open Öffnungssystem kann nicht an einem virtuellen Oberboden befestigt werden",
                                                                new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                        Tuer.Board.Segments.Add(a);
                        test = false;
                    }
                    break;
                case PushToOpenPosition.an_Unterboden:
                    // Unterboden is non-null here, since an_Unterboden with a null Unterboden
                    // already returned above.
                    if (Unterboden.IsHidden)
                    {
                        PartInfo a = new PartInfo("Der P2o Beschlag kann nicht an einem virtuellen Unterboden befestigt werden", "Das Push to open Öffnungssystem kann nicht an einem virtuellen Unterboden befestigt werden",
                                                                new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                        Tuer.Board.Segments.Add(a);
                        test = false;
                    }
                    break;
                case PushToOpenPosition.an_Seite:
                    // Both sides are non-null here, since an_Seite already returned above when
                    // either was missing.
                    if (AnschlagsSeite == PushToOpenAnschlagsSeite.links && LinkeTuer.IsHidden)
                    {
                        PartInfo a = new PartInfo("Der P2o Beschlag kann nicht an einer virtuellen Seite befestigt werden", "Das Push to open Öffnungssystem kann nicht an einer virtuellen Seite befestigt werden",
                                                                new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                        Tuer.Board.Segments.Add(a);
                        test = false;
                    }
                    else if (AnschlagsSeite == PushToOpenAnschlagsSeite.rechts && RechteTuer.IsHidden)
                    {
                        PartInfo a = new PartInfo("Der P2o Beschlag kann nicht an einer virtuellen Seite befestigt werden", "Das Push to open Öffnungssystem kann nicht an einer virtuellen Seite befestigt werden",
                                                                new Vector3(Tuer.PositionX, Tuer.PositionY, Tuer.PositionZ), Tuer.Width, Tuer.Height, Tuer.Thickness, Tuer.Board.Description);
                        Tuer.Board.Segments.Add(a);
                        test = false;

                    }
                    break;
            }

            //Position des Beschlages in globalen Koordinaten
            Vector3 ÖffnungsSystemMaße = new Vector3();
            Side PositionÖffnungsSystem = Side.Standard;//relevant für die P2o Öffnungssystembohrungen
            float PositionBlindbohrerZ = 30;

            if (AnschlagsSeite == PushToOpenAnschlagsSeite.links)
            {
                switch (Position)
                {
                    // This is not reached, because nicht_vorgebohrt already returned right after
                    // the fitting Piece was added.
                    case PushToOpenPosition.nicht_vorgebohrt:
                        return true;
                    case PushToOpenPosition.an_Oberboden:
                        // The blind bore sits 30 mm in from the left side's inner face (PositionX
                        // - Thickness). When the door ends before that face, or there is no side,
                        // it is measured from the door edge instead. A side at X 1000 with
                        // Thickness 19 gives 951.
                        PositionÖffnungsSystem = Side.Standard;
                        //in diesem Fall legt man die globalen Achsen des Beschlages am Oberboden fest, und gleich die einheitliche Position des Blindbohrers
                        if (TuerLinksVon < 0 || LinkeTuer == null)
                            ÖffnungsSystemMaße.X = Tuer.PositionX + Tuer.Height - PositionBlindbohrerZ;
                        else
                            ÖffnungsSystemMaße.X = LinkeTuer.PositionX - LinkeTuer.Thickness - PositionBlindbohrerZ;//von hinten Blindbohrer
                        ÖffnungsSystemMaße.Y = Tuer.PositionY + Tuer.Thickness + 3;//zugehörige Seite am unteren Rand + 3mm
                        // usableOberboden is non-null here, since an_Oberboden without one already
                        // returned above.
                        ÖffnungsSystemMaße.Z = usableOberboden.PositionZ - (6.5f);//obere Seite am unteren Rand - 6.5mm
                        break;
                    case PushToOpenPosition.an_Unterboden:
                        PositionÖffnungsSystem = Side.Bottom;
                        //in diesem Fall legt man die globalen Achsen des Beschlages am Unterboden fest, und gleich die einheitliche Position des Blindbohrers
                        if (TuerLinksVon < 0 || LinkeTuer == null)
                            ÖffnungsSystemMaße.X = Tuer.PositionX + Tuer.Height - PositionBlindbohrerZ;
                        else
                            ÖffnungsSystemMaße.X = LinkeTuer.PositionX - LinkeTuer.Thickness - PositionBlindbohrerZ;//von hinten Blindbohrer
                        ÖffnungsSystemMaße.Y = Tuer.PositionY + Tuer.Thickness + 3;//zugehörige Seite am unteren Rand + 3mm
                        ÖffnungsSystemMaße.Z = Unterboden.PositionZ + Unterboden.Thickness + (6.5f);//untere Seite am unteren Rand + 6.5mm
                        break;
                    case PushToOpenPosition.an_Seite:
                        // Side is Bottom for the Unterboden and the left side, and Standard for
                        // the Oberboden and the right side; it is passed to both bores.
                        PositionÖffnungsSystem = Side.Bottom;
                        //in diesem Fall legt man die globalen Achsen des Beschlages an der linken Seite fest
                        ÖffnungsSystemMaße.X = LinkeTuer.PositionX - LinkeTuer.Thickness - (6.5f);
                        ÖffnungsSystemMaße.Y = Tuer.PositionY + Tuer.Thickness + 3;//zugehörige Seite am unteren Rand + 3mm
                        ÖffnungsSystemMaße.Z = Tuer.PositionZ + PositionSeite;
                        break;
                    default:
                        MessageBox.Show("Die Positionsangabe für das Push to Open Öffnungssystem ist nicht bekannt",
                                      "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            else if (AnschlagsSeite == PushToOpenAnschlagsSeite.rechts)
            {
                switch (Position)
                {
                    case PushToOpenPosition.nicht_vorgebohrt:
                        return true;
                    case PushToOpenPosition.an_Oberboden:
                        // The bore sits 30 mm past RechteTuer.PositionX. When that lies below the
                        // door's PositionX, or there is no side, it is measured from the door's
                        // PositionX instead.
                        PositionÖffnungsSystem = Side.Standard;
                        //in diesem Fall legt man die globalen Achsen des Beschlages am Oberboden fest, und gleich die einheitliche Position des Blindbohrers
                        if (TuerRechtsVon < 0 || RechteTuer == null)
                            ÖffnungsSystemMaße.X = Tuer.PositionX + (PositionBlindbohrerZ);//von vorne Blindbohrer
                        else
                            ÖffnungsSystemMaße.X = RechteTuer.PositionX + PositionBlindbohrerZ;//von vorne Blindbohrer
                        ÖffnungsSystemMaße.Y = Tuer.PositionY + Tuer.Thickness + 3;//zugehörige Seite am unteren Rand + 3mm
                        ÖffnungsSystemMaße.Z = usableOberboden.PositionZ - (6.5f);//obere Seite am unteren Rand - 6.5mm
                        break;
                    case PushToOpenPosition.an_Unterboden:
                        PositionÖffnungsSystem = Side.Bottom;
                        //in diesem Fall legt man die globalen Achsen des Beschlages am Unterboden fest, und gleich die einheitliche Position des Blindbohrers
                        if (TuerRechtsVon < 0 || RechteTuer == null)
                            ÖffnungsSystemMaße.X = Tuer.PositionX + PositionBlindbohrerZ;//von vorne Blindbohrer
                        else
                            ÖffnungsSystemMaße.X = RechteTuer.PositionX + PositionBlindbohrerZ;//von vorne Blindbohrer
                        ÖffnungsSystemMaße.Y = Tuer.PositionY + Tuer.Thickness + 3;//zugehörige Seite am unteren Rand + 3mm
                        ÖffnungsSystemMaße.Z = Unterboden.PositionZ + Unterboden.Thickness + (6.5f);//untere Seite am unteren Rand + 6.5mm
                        break;
                    case PushToOpenPosition.an_Seite:
                        PositionÖffnungsSystem = Side.Standard;
                        //in diesem Fall legt man die globalen Achsen des Beschlages an der rechten Seite fest
                        ÖffnungsSystemMaße.X = RechteTuer.PositionX + (6.5f);
                        ÖffnungsSystemMaße.Y = Tuer.PositionY + Tuer.Thickness + 3;//zugehörige Seite am unteren Rand + 3mm
                        ÖffnungsSystemMaße.Z = Tuer.PositionZ + PositionSeite;
                        break;
                    default:
                        MessageBox.Show("Die Positionsangabe für das Push to Open Öffnungssystem ist nicht bekannt",
                                      "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            else
            {
                // Only links and rechts are handled; anything else returns false with the fitting
                // Piece already added.
                MessageBox.Show("Die AnschlagsSeite \"" + AnschlagsSeite.ToString() + "\" ist nicht bekannt",
                              "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            //wenn die Plausibilitätsprüfung vorher fehlgeschlagen ist, dann hier rausspringen
            if (test == false)
                return true;

            //Maße des Beschlages (Breite, Tiefe, Höhe)
            Vector3 BeschlagMaße;
            switch (ÖffnungsSystem)
            {
                case PushToOpenÖffnungsSysteme.PinStrong_Lichtgrau:
                case PushToOpenÖffnungsSysteme.PinStrong_Weiss:
                case PushToOpenÖffnungsSysteme.PinStrong_Anthrazit:
                    // The fitting measures 16 x 16 x 80 mm. X and Y are the cross section, and Z
                    // is the length laid along the door's Y axis.
                    BeschlagMaße = new Vector3(16, 16, 80);
                    break;
                default:
                    MessageBox.Show("Fehler beim Einbau des Push to Open ÖffnungsSystem,\ndas ÖffnungsSystem ist nicht bekannt",
                                  "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
            }

            // With door Thickness 19 this is 22, and adding the 80 mm length gives 102 for the far
            // edge of the 3D outline.
            float Türschildmasse = Tuer.Thickness + 3;//die grobe Höhe des Türblatts
            float TürschildMasseUnten = Türschildmasse + BeschlagMaße.Z;
            //y ist die Breite, in höhe des Beschlages ist Z die Ausdehnung

            string ÖffnungsSystemAnschlagsbild = "U12188";
            // Lichtgrau keeps the initial value.
            if (ÖffnungsSystem == PushToOpenÖffnungsSysteme.PinStrong_Weiss)
                ÖffnungsSystemAnschlagsbild = "weiss";
            if (ÖffnungsSystem == PushToOpenÖffnungsSysteme.PinStrong_Anthrazit)
                ÖffnungsSystemAnschlagsbild = "U12290";//anthrazit

            //wird Platz auf der Tür und das Anschlagsbild abgelegt/abgetragen
            //Kollision und Anschlag wird in der Tür gemacht, Referenzfläche natürlich auf der Türhöhe, an diese wird dann der Offset seitlich etc angepasst

            switch (Position)
            {
                case PushToOpenPosition.nicht_vorgebohrt:
                    return true;
                case PushToOpenPosition.an_Oberboden:
                    new Piece(usableOberboden, "", "P2oPinStrong", ÖffnungsSystemAnschlagsbild,
                                    new Vector3(ÖffnungsSystemMaße.X - usableOberboden.PositionX, ÖffnungsSystemMaße.Y - usableOberboden.PositionY, 0), new Vector3());//die Referenzfläche des Öffnungssystemes soll auf der Türhöhe liegen, deswegen wird das Z nicht verwendet
                    //der Blindbohrer
                    new BufferPanel(usableOberboden, ÖffnungsSystemMaße.X - usableOberboden.PositionX, ÖffnungsSystemMaße.Y - usableOberboden.PositionY + 10.5f,
                                              3, 3, 2, 26.5f, 90, PositionÖffnungsSystem);//Blindbohrung in den Oberboden
                    // The second bore lies 51 mm further along Y, so a relative Y of 22 puts the
                    // bores at 32.5 and 83.5. The collision box that follows has half-extents (8,
                    // 40, 8). Its Z centre, Oberboden.PositionZ - 6.5 - 1.5, puts its top on the
                    // Oberboden underside.
                    new BufferPanel(usableOberboden, ÖffnungsSystemMaße.X - usableOberboden.PositionX, ÖffnungsSystemMaße.Y - usableOberboden.PositionY + 10.5f + 51f, 3, 3, 1, 0, 90, PositionÖffnungsSystem);//zweite Bohrung in den Oberboden

                    //jetzt muss noch der Kollisionsraum und der ein Anschlagsbild an der Tür abgelegt/abgetragen werden
                    //Kollision
                    Tuer.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "Push to open", new Vector3(ÖffnungsSystemMaße.X, ÖffnungsSystemMaße.Y + BeschlagMaße.Z / 2f, ÖffnungsSystemMaße.Z - (BeschlagMaße.Y / 2f - 6.5f)),//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                                                new Vector3(BeschlagMaße.X / 2, BeschlagMaße.Z / 2, BeschlagMaße.Y / 2)));//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                    //Anschlagsbild am Türblatt skizzieren
                    //skizziert wird im durchsichtigen Sicht direkt am Türblatt, da dadurch der Abstand um die Türhöhe vorhanden ist
                    Vector2 Ursprung = new Vector2(ÖffnungsSystemMaße.X - Tuer.PositionX - BeschlagMaße.X / 2,
                                                 ÖffnungsSystemMaße.Z - Tuer.PositionZ + (6.5f));

                    //Skizze ist in der Durchsicht(Skizze ist um die Türhöhe nach oben versetzt) der Tür
                    Vector2 P1 = new Vector2(Ursprung.X, Ursprung.Y - BeschlagMaße.Y);
                    // The open side of this three-line sketch is Ursprung to P2, lying on the
                    // Oberboden underside, since Ursprung.Y equals Oberboden.PositionZ -
                    // Tuer.PositionZ. P1 lies 16 mm below it.
                    Vector2 P2 = new Vector2(Ursprung.X + BeschlagMaße.X, Ursprung.Y);
                    Vector2 P3 = new Vector2(P2.X, P1.Y);

                    //2d
                    Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, P1.X, P1.Y, P3.X, P3.Y));
                    Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Ursprung.Y, P1.X, P1.Y));
                    Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, P2.X, P2.Y, P3.X, P3.Y));

                    //3d
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, Ursprung.X, TürschildMasseUnten));
                    // The 3D outline spans from Türschildmasse to TürschildMasseUnten and is 16 mm
                    // wide between Ursprung.X and P2.X.
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, P2.X, Türschildmasse, P2.X, TürschildMasseUnten));
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, P2.X, Türschildmasse));
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, TürschildMasseUnten, P2.X, TürschildMasseUnten));

                    break;
                case PushToOpenPosition.an_Unterboden:
                    // Unlike the unrotated Oberboden piece, this one is rotated 180 degrees about
                    // Y and offset by the Unterboden's Thickness, which puts it on the opposite
                    // face.
                    new Piece(Unterboden, "", "P2oPinStrong", ÖffnungsSystemAnschlagsbild,//immer von Links/Vorne gezählt
                                    new Vector3(ÖffnungsSystemMaße.X - Unterboden.PositionX, ÖffnungsSystemMaße.Y - Unterboden.PositionY, Unterboden.Thickness), new Vector3(0, 180, 0));//die Referenzfläche soll auf der Türhöhe liegen
                    //der Blindbohrer
                    new BufferPanel(Unterboden, ÖffnungsSystemMaße.X - Unterboden.PositionX, ÖffnungsSystemMaße.Y - Unterboden.PositionY + 10.5f,
                                              3, 3, 2, 26.5f, 90, PositionÖffnungsSystem);//Blindbohrung in den Unterboden
                    // In the collision box that follows, the Z centre is the Unterboden top + 6.5
                    // + 1.5, so the box's bottom rests on the Unterboden.
                    new BufferPanel(Unterboden, ÖffnungsSystemMaße.X - Unterboden.PositionX, ÖffnungsSystemMaße.Y - Unterboden.PositionY + 10.5f + 51f, 3, 3, 1, 0, 90, PositionÖffnungsSystem);//zweite Bohrung in den Unterboden

                    //jetzt muss noch der Kollisionsraum und der ein Anschlagsbild an die Tür angezeichnet werden
                    //Kollision
                    Tuer.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "Push to open", new Vector3(ÖffnungsSystemMaße.X, ÖffnungsSystemMaße.Y + BeschlagMaße.Z / 2f, ÖffnungsSystemMaße.Z + (BeschlagMaße.Y / 2f - 6.5f)),//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                                                new Vector3(BeschlagMaße.X / 2, BeschlagMaße.Z / 2, BeschlagMaße.Y / 2)));//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                    //Anschlagsbild am Türblatt skizzieren
                    //skizziert wird im durchsichtigen Sicht direkt am Türblatt, da dadurch der Abstand um die Türhöhe vorhanden ist
                    //skizzendurchsichtig
                    Ursprung = new Vector2(ÖffnungsSystemMaße.X - Tuer.PositionX - BeschlagMaße.X / 2,
                                           ÖffnungsSystemMaße.Z - Tuer.PositionZ - (6.5f) + BeschlagMaße.Y);

                    //Skizze ist in der Durchsicht(Skizze ist um die Türhöhe nach oben versetzt) der Tür
                    //von links in Richtung x ist P2 die mittlere Punkte und P3 die Punkte rechts im Zeichenbild
                    P1 = new Vector2(Ursprung.X, Ursprung.Y - BeschlagMaße.Y);
                    // Here the open side is P1 to P3: P1.Y is the Unterboden top in door
                    // coordinates, and Ursprung lies 16 mm above it.
                    P2 = new Vector2(Ursprung.X + BeschlagMaße.X, Ursprung.Y);
                    P3 = new Vector2(P2.X, P1.Y);

                    //2d
                    Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Ursprung.Y, P2.X, P2.Y));
                    Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Ursprung.Y, P1.X, P1.Y));
                    Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, P2.X, P2.Y, P3.X, P3.Y));

                    //3d
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, Ursprung.X, TürschildMasseUnten));
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, P2.X, Türschildmasse, P2.X, TürschildMasseUnten));
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, P2.X, Türschildmasse));
                    Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, TürschildMasseUnten, P2.X, TürschildMasseUnten));

                    break;
                case PushToOpenPosition.an_Seite:
                    switch (AnschlagsSeite)
                    {
                        case PushToOpenAnschlagsSeite.links://linker ist Startpunkt
                            // Side panels take the global Z as their first local coordinate. The
                            // left side is mirrored like the Unterboden, while the right side
                            // stays unrotated.
                            new Piece(LinkeTuer, "", "P2oPinStrong", ÖffnungsSystemAnschlagsbild,//immer von Links/Vorne gezählt
                                                  new Vector3(ÖffnungsSystemMaße.Z - LinkeTuer.PositionZ, ÖffnungsSystemMaße.Y - LinkeTuer.PositionY, LinkeTuer.Thickness), new Vector3(0, 180, 0));
                            new BufferPanel(LinkeTuer, ÖffnungsSystemMaße.Z - LinkeTuer.PositionZ, ÖffnungsSystemMaße.Y - LinkeTuer.PositionY + 10.5f,
                                          3, 3, 2, 26.5f, 90, PositionÖffnungsSystem);//Blindbohrung in die linke Seite
                            new BufferPanel(LinkeTuer, ÖffnungsSystemMaße.Z - LinkeTuer.PositionZ, ÖffnungsSystemMaße.Y - LinkeTuer.PositionY + 10.5f + 51f, 3, 3, 1, 0, 90, PositionÖffnungsSystem);//zweite Bohrung in die linke Seite

                            //jetzt muss noch der Kollisionsraum und der ein Anschlagsbild an die Tür angezeichnet werden
                            //Kollision
                            Tuer.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "Push to open", new Vector3(ÖffnungsSystemMaße.X + (6.5f) - BeschlagMaße.Y, ÖffnungsSystemMaße.Y + BeschlagMaße.Z / 2f, ÖffnungsSystemMaße.Z),//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                                                        new Vector3(BeschlagMaße.Y / 2, BeschlagMaße.Z / 2, BeschlagMaße.X / 2)));//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                            //Anschlagsbild am Türblatt skizzieren
                            //skizziert wird im durchsichtigen Sicht direkt am Türblatt, da dadurch der Abstand um die Türhöhe vorhanden ist
                            //skizzendurchsichtig
                            Ursprung = new Vector2(ÖffnungsSystemMaße.X - Tuer.PositionX + (6.5f) - BeschlagMaße.Y,
                                                   ÖffnungsSystemMaße.Z - Tuer.PositionZ + BeschlagMaße.X / 2);//Offset an den Seitenrand

                            //Skizze ist in der Durchsicht(Skizze ist um die Türhöhe nach oben versetzt) der Tür
                            //von links in Richtung x ist P2 die mittlere Punkte und P3 die Punkte rechts im Zeichenbild
                            P1 = new Vector2(Ursprung.X, Ursprung.Y - BeschlagMaße.X);
                            // The open side is P2 to P3, at the left side's inner face, with
                            // Ursprung.X 16 mm short of it. The collision box swaps its X and Y
                            // half-extents because the fitting is turned on a side panel.
                            P2 = new Vector2(Ursprung.X + BeschlagMaße.Y, Ursprung.Y);
                            P3 = new Vector2(P2.X, P1.Y);

                            Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Ursprung.Y, P2.X, P2.Y));
                            Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, P1.X, P1.Y, P3.X, P3.Y));
                            Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Ursprung.Y, P1.X, P1.Y));

                            //3d
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, Ursprung.X, TürschildMasseUnten));
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, P2.X, Türschildmasse, P2.X, TürschildMasseUnten));
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, P2.X, Türschildmasse));
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, TürschildMasseUnten, P2.X, TürschildMasseUnten));

                            break;
                        case PushToOpenAnschlagsSeite.rechts://rechter ist Startpunkt
                            new Piece(RechteTuer, "", "P2oPinStrong", ÖffnungsSystemAnschlagsbild,//immer von Links/Vorne gezählt
                                                  new Vector3(ÖffnungsSystemMaße.Z - RechteTuer.PositionZ, ÖffnungsSystemMaße.Y - RechteTuer.PositionY, 0), new Vector3());
                            new BufferPanel(RechteTuer, ÖffnungsSystemMaße.Z - RechteTuer.PositionZ, ÖffnungsSystemMaße.Y - RechteTuer.PositionY + 10.5f,
                                          3, 3, 2, 26.5f, 90, PositionÖffnungsSystem);//Blindbohrung in die rechte Seite
                            new BufferPanel(RechteTuer, ÖffnungsSystemMaße.Z - RechteTuer.PositionZ, ÖffnungsSystemMaße.Y - RechteTuer.PositionY + 10.5f + 51f, 3, 3, 1, 0, 90, PositionÖffnungsSystem);//zweite Bohrung in die rechte Seite

                            //jetzt muss noch der Kollisionsraum und der ein Anschlagsbild an die Tür angezeichnet werden
                            //Kollision
                            Tuer.Board.CollisionSpaces.Add(new CollisionChecker.KollisionsRaum(null, null, "Push to open", new Vector3(ÖffnungsSystemMaße.X + (BeschlagMaße.Y / 2f - 6.5f), ÖffnungsSystemMaße.Y + BeschlagMaße.Z / 2f, ÖffnungsSystemMaße.Z),//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                                                        new Vector3(BeschlagMaße.Y / 2, BeschlagMaße.Z / 2, BeschlagMaße.X / 2)));//die X sind x Pfeilrichtung, Y in Türlängsrichtung, Z in Türhöhenrichtung
                            //Anschlagsbild am Türblatt skizzieren
                            //skizziert wird im durchsichtigen Sicht direkt am Türblatt, da dadurch der Abstand um die Türhöhe vorhanden ist
                            //skizzendurchsichtig
                            Ursprung = new Vector2(ÖffnungsSystemMaße.X - Tuer.PositionX - (6.5f),
                                                   ÖffnungsSystemMaße.Z - Tuer.PositionZ + BeschlagMaße.X / 2);//Offset an den Seitenrand

                            //Skizze ist in der Durchsicht(Skizze ist um die Türhöhe nach oben versetzt) der Tür
                            //von links in Richtung x ist P2 die mittlere Punkte und P3 die Punkte rechts im Zeichenbild
                            P1 = new Vector2(Ursprung.X, Ursprung.Y - BeschlagMaße.X);
                            // The open side is Ursprung to P1, at RechteTuer.PositionX in door
                            // coordinates.
                            P2 = new Vector2(Ursprung.X + BeschlagMaße.Y, Ursprung.Y);
                            P3 = new Vector2(P2.X, P1.Y);

                            Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Ursprung.Y, P2.X, P2.Y));
                            Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, P1.X, P1.Y, P3.X, P3.Y));
                            Tuer.annotations.Lines2D.Add(new DrawingPanel.Linie(Tuer, P3.X, P3.Y, P2.X, P2.Y));

                            //3d
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, Ursprung.X, TürschildMasseUnten));
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, P2.X, Türschildmasse, P2.X, TürschildMasseUnten));
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, Türschildmasse, P2.X, Türschildmasse));
                            Tuer.annotations.Lines3D.Add(new DrawingPanel.Linie(Tuer, Ursprung.X, TürschildMasseUnten, P2.X, TürschildMasseUnten));

                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            return true;
        }
    }


}
