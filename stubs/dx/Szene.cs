// Platzhalter für das 3D-Hostprogramm dx.exe, nicht der echte Renderer:
// hält Korpusse, Platten, Bohrungen, Fräsungen und Beschläge nur im Speicher,
// listet die Platten im Fenster und schreibt sie als Quader in eine VRML2-Datei.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using graficInterface;
using Interface;

namespace dx
{
    // Handles mit eindeutiger Nummer: Model ordnet Handles über GetHashCode.
    class KorpusH : Model.CORPUSENTITY
    {
        public string Name;
        public Vector3 Pos = new Vector3(), Rot = new Vector3();
        public KorpusH() { NativeEntityPtr = Szene.NeueNummer(); }
        public override int GetHashCode() { return (int)NativeEntityPtr; }
    }

    class FlaecheH : Model.SURFACEENTITY
    {
        public string Name, Mtrl;
        public FlaecheH() { NativeEntityPtr = Szene.NeueNummer(); }
        public override int GetHashCode() { return (int)NativeEntityPtr; }
    }

    class PlatteH : Model.BOARDENTITY
    {
        public KorpusH Korpus;
        public float Laenge, Breite, Dicke;
        public string Name;
        public Vector3 Pos = new Vector3(), Rot = new Vector3(), PickPos;
        public List<BohrungH> Bohrungen = new List<BohrungH>();
        public List<FraesungH> Fraesungen = new List<FraesungH>();

        public PlatteH()
        {
            NativeEntityPtr = Szene.NeueNummer();
            leftSurf = new FlaecheH(); rightSurf = new FlaecheH(); backSurf = new FlaecheH();
            frontSurf = new FlaecheH(); topSurf = new FlaecheH(); bottomSurf = new FlaecheH();
        }
        public override int GetHashCode() { return (int)NativeEntityPtr; }

        public override string ToString()
        {
            return string.Format("{0}  {1:0.#} x {2:0.#} x {3:0.#}  {4}", Name, Laenge, Breite, Dicke, ((FlaecheH)topSurf).Mtrl);
        }
    }

    class BohrungH : Model.BOREENTITY
    {
        public PlatteH Platte;
        public Vector3 Pos, Dir;
        public float Radius;
        public BohrungH() { NativeEntityPtr = Szene.NeueNummer(); }
        public override int GetHashCode() { return (int)NativeEntityPtr; }
    }

    class FraesungH : Model.MACHININGENTITY
    {
        public PlatteH Platte;
        public Vector3 Pos1, Pos2, Dir1, Dir2;
        public float Radius1, Radius2;
        public FraesungH()
        {
            NativeEntityPtr = Szene.NeueNummer();
            topSurf = new FlaecheH(); wallsSurf = new FlaecheH(); bottomSurf = new FlaecheH();
        }
        public override int GetHashCode() { return (int)NativeEntityPtr; }
    }

    class BeschlagH : Model.FITTINGENTITY
    {
        public KorpusH Korpus;
        public string Datei, Name;
        public Vector2[] Kontur;
        public Vector3 KonturPos1, KonturRot1, KonturPos2, KonturRot2;
        public Vector3 Pos = new Vector3(), Rot = new Vector3();
        public BeschlagH() { NativeEntityPtr = Szene.NeueNummer(); surf = new FlaecheH(); }
        public override int GetHashCode() { return (int)NativeEntityPtr; }
    }

    class Szene : Model.IApplication
    {
        static int nummer;
        public static nuint NeueNummer() { return (nuint)(++nummer); }

        public readonly List<KorpusH> Korpusse = new List<KorpusH>();
        public readonly List<PlatteH> Platten = new List<PlatteH>();
        public readonly List<BeschlagH> Beschlaege = new List<BeschlagH>();
        public Model.DefaultViewType Ansicht = Model.DefaultViewType.ISO1;
        readonly Hauptfenster fenster;

        public Szene(Hauptfenster fenster)
        {
            this.fenster = fenster;
            fenster.Szene = this;
        }

        // Korpus
        public Model.CORPUSENTITY CreateCorpus()
        {
            KorpusH k = new KorpusH();
            Korpusse.Add(k);
            return k;
        }

        public void SetCorpusName(Model.CORPUSENTITY corpusEntity, string name)
        {
            ((KorpusH)corpusEntity).Name = name;
        }

        public void SetCorpusTransf(Model.CORPUSENTITY corpusEntity, Vector3 pos, Vector3 rot)
        {
            ((KorpusH)corpusEntity).Pos = new Vector3(pos);
            ((KorpusH)corpusEntity).Rot = new Vector3(rot);
            fenster.ListeAuffrischen();
        }

        public void DestroyCorpus(Model.CORPUSENTITY corpusEntity)
        {
            Korpusse.Remove((KorpusH)corpusEntity);
            Platten.RemoveAll(p => p.Korpus == corpusEntity);
            Beschlaege.RemoveAll(b => b.Korpus == corpusEntity);
            fenster.ListeAuffrischen();
        }

        // Platte
        public Model.BOARDENTITY CreateBoard(Model.CORPUSENTITY corpusEntity, float fLength, float fWidth, float fThickness)
        {
            PlatteH p = new PlatteH { Korpus = (KorpusH)corpusEntity, Laenge = fLength, Breite = fWidth, Dicke = fThickness };
            Platten.Add(p);
            fenster.ListeAuffrischen();
            return p;
        }

        public Model.MACHININGENTITY AddBoardMachining(Model.BOARDENTITY boardEntity, Vector3 pos1, Vector3 pos2, Vector3 dir1, Vector3 dir2, float fRadius1, float fRadius2)
        {
            FraesungH f = new FraesungH { Platte = (PlatteH)boardEntity, Pos1 = new Vector3(pos1), Pos2 = new Vector3(pos2), Dir1 = new Vector3(dir1), Dir2 = new Vector3(dir2), Radius1 = fRadius1, Radius2 = fRadius2 };
            f.Platte.Fraesungen.Add(f);
            return f;
        }

        public void RemBoardMachining(Model.MACHININGENTITY machining)
        {
            FraesungH f = (FraesungH)machining;
            f.Platte.Fraesungen.Remove(f);
        }

        public void PickBoard(Model.BOARDENTITY boardEntity, Vector3 pos)
        {
            ((PlatteH)boardEntity).PickPos = pos;
        }

        public void SetBoardName(Model.BOARDENTITY boardEntity, string name)
        {
            ((PlatteH)boardEntity).Name = name;
            fenster.ListeAuffrischen();
        }

        public void SetBoardTransf(Model.BOARDENTITY boardEntity, Vector3 pos, Vector3 rot)
        {
            ((PlatteH)boardEntity).Pos = new Vector3(pos);
            ((PlatteH)boardEntity).Rot = new Vector3(rot);
        }

        public Model.BOREENTITY AddBoardBore(Model.BOARDENTITY boardEntity, Vector3 pos, Vector3 dir, float fRadius)
        {
            BohrungH b = new BohrungH { Platte = (PlatteH)boardEntity, Pos = new Vector3(pos), Dir = new Vector3(dir), Radius = fRadius };
            b.Platte.Bohrungen.Add(b);
            return b;
        }

        public void RemBoardBore(Model.BOREENTITY bore)
        {
            BohrungH b = (BohrungH)bore;
            b.Platte.Bohrungen.Remove(b);
        }

        public void DestroyBoard(Model.BOARDENTITY boardEntity)
        {
            Platten.Remove((PlatteH)boardEntity);
            fenster.PlatteEntfernt((PlatteH)boardEntity);
            fenster.ListeAuffrischen();
        }

        // Beschlag
        public Model.FITTINGENTITY CreateFitting(Model.CORPUSENTITY corpusEntity, Vector2[] contour, Vector3 contourPos1, Vector3 contourRot1, Vector3 contourPos2, Vector3 contourRot2)
        {
            BeschlagH b = new BeschlagH { Korpus = (KorpusH)corpusEntity, Kontur = contour, KonturPos1 = contourPos1, KonturRot1 = contourRot1, KonturPos2 = contourPos2, KonturRot2 = contourRot2 };
            Beschlaege.Add(b);
            return b;
        }

        public Model.FITTINGENTITY CreateFitting(Model.CORPUSENTITY corpusEntity, string fileName)
        {
            BeschlagH b = new BeschlagH { Korpus = (KorpusH)corpusEntity, Datei = fileName };
            Beschlaege.Add(b);
            return b;
        }

        public void SetFittingName(Model.FITTINGENTITY fittingEntity, string name)
        {
            ((BeschlagH)fittingEntity).Name = name;
        }

        public void SetFittingTransf(Model.FITTINGENTITY fittingEntity, Vector3 pos, Vector3 rot)
        {
            ((BeschlagH)fittingEntity).Pos = new Vector3(pos);
            ((BeschlagH)fittingEntity).Rot = new Vector3(rot);
        }

        public void DestroyFitting(Model.FITTINGENTITY fittingEntity)
        {
            Beschlaege.Remove((BeschlagH)fittingEntity);
        }

        // Fläche
        public void SetSurfaceName(Model.SURFACEENTITY surfaceEntity, string name)
        {
            ((FlaecheH)surfaceEntity).Name = name;
        }

        public void SetSurfaceMtrl(Model.SURFACEENTITY surfaceEntity, string mtrl)
        {
            ((FlaecheH)surfaceEntity).Mtrl = mtrl;
            fenster.ListeAuffrischen();
        }

        // Sonstiges
        public bool ExportScene(Model.ExportFmt exportFmt, string filename)
        {
            if (exportFmt != Model.ExportFmt.VRML2)
            {
                return false; // SketchUp (.skp) kann der Platzhalter nicht schreiben
            }
            // jede Platte als Quader [0..Laenge]x[0..Breite]x[0..Dicke], Ecken mit Platten- und Korpuslage umgerechnet, in Metern
            CultureInfo ci = CultureInfo.InvariantCulture;
            StringBuilder sb = new StringBuilder("#VRML V2.0 utf8\n");
            foreach (PlatteH p in Platten)
            {
                Matrix4 mat = new Matrix4(p.Pos, p.Rot).Transform(new Matrix4(p.Korpus.Pos, p.Korpus.Rot));
                string mtrl = ((FlaecheH)p.topSurf).Mtrl ?? "";
                sb.Append("# ").Append(p.Name).Append('\n');
                sb.Append("Shape {\n appearance Appearance { material Material { diffuseColor 0.8 0.7 0.55");
                if (mtrl.StartsWith("transparent"))
                {
                    sb.Append(" transparency 0.7");
                }
                sb.Append(" } }\n geometry IndexedFaceSet {\n  solid FALSE\n  coord Coordinate { point [");
                for (int i = 0; i < 8; i++)
                {
                    Vector3 v = mat.Transform(new Vector3((i & 1) != 0 ? p.Laenge : 0, (i & 2) != 0 ? p.Breite : 0, (i & 4) != 0 ? p.Dicke : 0));
                    sb.Append(string.Format(ci, " {0} {1} {2},", v.X / 1000, v.Y / 1000, v.Z / 1000));
                }
                sb.Append(" ] }\n  coordIndex [ 0 2 3 1 -1 4 5 7 6 -1 0 1 5 4 -1 2 6 7 3 -1 0 4 6 2 -1 1 3 7 5 -1 ]\n }\n}\n");
            }
            try
            {
                File.WriteAllText(filename, sb.ToString());
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false; // z. B. der Ordner fehlt: die Datei ist nicht geschrieben
            }
            return true;
        }

        public bool SaveScreenshot(string filename)
        {
            return false; // der Platzhalter rendert kein Bild
        }

        public void SetDefaultView(Model.DefaultViewType defViewType)
        {
            Ansicht = defViewType;
        }
    }
}
