namespace Core
{
    /// <summary>
    /// Art, Stärke und Gruppe eines umzustellenden Materials
    /// </summary>
    public static class MaterialTypes
    {
        /// <summary>
        /// Each enum starts with undef, so a default-initialised field reads as undef.
        /// </summary>
        public enum MaterialKind { undef, Platte, Kante, Arbeitsplatte }

        public enum MaterialThickness { undef, D10, D15, D20, D30, D40, DAP600, DAP900 }

        public enum MatGruppe { undef, Pfleiderer, Sondermaterial, SpanFurniertRoh, MDF, AP600, AP900 }
    }
}
