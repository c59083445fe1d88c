using System.Collections.Generic;

namespace Core
{
    public class MeasurementLayout
    {

        public bool IsPrimaryEnabled = true;
        public bool IsSecondaryEnabled = true;
        public bool IsTertiaryEnabled = true;

        public List<DrawingPanel.Linie> PrimaryLines = new List<DrawingPanel.Linie>();
        public List<DrawingPanel.Linie> SecondaryLines = new List<DrawingPanel.Linie>();
        public List<DrawingPanel.Linie> TertiaryLines = new List<DrawingPanel.Linie>();

        public List<DrawingPanel.MessPunkt> PrimaryPoints = new List<DrawingPanel.MessPunkt>();
        public List<DrawingPanel.MessPunkt> SecondaryPoints = new List<DrawingPanel.MessPunkt>();
        public List<DrawingPanel.MessPunkt> TertiaryPoints = new List<DrawingPanel.MessPunkt>();

    }
}
