/*
 * Holds three drawing layers, each with an enable flag, a list of lines and a list of measurement
 * points. Several plain display switches sit alongside them. Many alias properties map other names
 * onto those same three layers. Reading or writing through any alias therefore touches the same
 * flag or list object as the others of that layer, and no alias creates a list of its own.
 */
using System.Collections.Generic;

namespace Core
{
    public class MeasurementLayout
    {

        /// <summary>
        /// All layer flags start true and all lists start empty. The fields are public, so
        /// assigning a new list to one of them makes every alias of that layer return the new list.
        /// </summary>
        public bool IsPrimaryEnabled = true;
        public bool IsSecondaryEnabled = true;
        public bool IsTertiaryEnabled = true;

        public List<DrawingPanel.Linie> PrimaryLines = new List<DrawingPanel.Linie>();
        public List<DrawingPanel.Linie> SecondaryLines = new List<DrawingPanel.Linie>();
        public List<DrawingPanel.Linie> TertiaryLines = new List<DrawingPanel.Linie>();

        public List<DrawingPanel.MessPunkt> PrimaryPoints = new List<DrawingPanel.MessPunkt>();
        public List<DrawingPanel.MessPunkt> SecondaryPoints = new List<DrawingPanel.MessPunkt>();
        public List<DrawingPanel.MessPunkt> TertiaryPoints = new List<DrawingPanel.MessPunkt>();

        // Ansicht vorne / oben / rechts: die Namen, unter denen die Programmteile die drei Zeichnungsebenen ansprechen
        public bool AutoOutline { get { return IsPrimaryEnabled; } set { IsPrimaryEnabled = value; } }
        /// <summary>
        /// AutoOutline, ShowOutline and ShowDefaultFront all read and write IsPrimaryEnabled, so
        /// setting one changes the other two. ShowDefaultSide is tied to IsTertiaryEnabled. No
        /// alias reaches IsSecondaryEnabled.
        /// </summary>
        public bool ShowOutline { get { return IsPrimaryEnabled; } set { IsPrimaryEnabled = value; } }
        public bool ShowDefaultFront { get { return IsPrimaryEnabled; } set { IsPrimaryEnabled = value; } }
        public bool ShowDefaultSide { get { return IsTertiaryEnabled; } set { IsTertiaryEnabled = value; } }
        /// <summary>
        /// These four switches are independent fields with no link to the layer flags.
        /// </summary>
        public bool ShowDimensions = true;
        public bool ShowMeasurements = true;
        public bool ShowHatching = true;
        public bool ShowLabel = true;

        /// <summary>
        /// Lines, FrontLines, SectionLines, Pavement_LineComponente, Shapes and Lines2D all return
        /// the PrimaryLines object itself. A line added through any of them appears in all.
        /// </summary>
        public List<DrawingPanel.Linie> Lines { get { return PrimaryLines; } }
        public List<DrawingPanel.Linie> FrontLines { get { return PrimaryLines; } }
        public List<DrawingPanel.Linie> SectionLines { get { return PrimaryLines; } }
        public List<DrawingPanel.Linie> Pavement_LineComponente { get { return PrimaryLines; } }
        public List<DrawingPanel.Linie> Shapes { get { return PrimaryLines; } }
        public List<DrawingPanel.Linie> Lines2D { get { return PrimaryLines; } }
        /// <summary>
        /// TopLines, Drawing_LineComponente and Lines3D share SecondaryLines.
        /// </summary>
        public List<DrawingPanel.Linie> TopLines { get { return SecondaryLines; } }
        public List<DrawingPanel.Linie> Drawing_LineComponente { get { return SecondaryLines; } }
        public List<DrawingPanel.Linie> Lines3D { get { return SecondaryLines; } }
        /// <summary>
        /// SideLines and Assembly_LineComponente share TertiaryLines.
        /// </summary>
        public List<DrawingPanel.Linie> SideLines { get { return TertiaryLines; } }
        public List<DrawingPanel.Linie> Assembly_LineComponente { get { return TertiaryLines; } }

        /// <summary>
        /// MeasurePoints, FrontPoints, SectionPoints and Messpunkte_Pavement return PrimaryPoints.
        /// TopPoints and Messpunkte_Drawing return SecondaryPoints. SidePoints and
        /// Messpunkte_Assembly return TertiaryPoints.
        /// </summary>
        public List<DrawingPanel.MessPunkt> MeasurePoints { get { return PrimaryPoints; } }
        public List<DrawingPanel.MessPunkt> FrontPoints { get { return PrimaryPoints; } }
        public List<DrawingPanel.MessPunkt> SectionPoints { get { return PrimaryPoints; } }
        public List<DrawingPanel.MessPunkt> Messpunkte_Pavement { get { return PrimaryPoints; } }
        public List<DrawingPanel.MessPunkt> TopPoints { get { return SecondaryPoints; } }
        public List<DrawingPanel.MessPunkt> Messpunkte_Drawing { get { return SecondaryPoints; } }
        public List<DrawingPanel.MessPunkt> SidePoints { get { return TertiaryPoints; } }
        public List<DrawingPanel.MessPunkt> Messpunkte_Assembly { get { return TertiaryPoints; } }

    }
}
