namespace Core.Properties
{
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute(
        "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources2
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources2()
        {
        }

        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState
            .Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(
                        "Core.Properties.Resources", typeof(Resources2).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcensuchvorgänge, die diese stark typisierte Ressourcenklasse verwenden.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState
            .Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ArticleErrorIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ArtikelFehler", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ComponentInfoIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("BauteilInfo", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ComponentTransparentIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("BauteilTransparent", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EditIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("bearbeiten", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BottomIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Bottom", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonBackground1
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_bg1", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonBackground2
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_bg2", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ButtonBackground3
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_bg3", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExportIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Export", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FrontIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Front", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Iso1Image
        {
            get
            {
                object obj = ResourceManager.GetObject("ISO1", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Iso2Image
        {
            get
            {
                object obj = ResourceManager.GetObject("ISO2", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Iso3Image
        {
            get
            {
                object obj = ResourceManager.GetObject("ISO3", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Iso4Image
        {
            get
            {
                object obj = ResourceManager.GetObject("ISO4", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CatalogIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Katalog", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CollisionTestIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Kollisionstest", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CopyIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("kopieren", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LeftIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Left", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        internal static string LicenseServiceText
        {
            get { return ResourceManager.GetString("LizenzService", resourceCulture); }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DeleteIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("löschen", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProgramSettingsIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ProgrammEinstellungen", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ProjectDataIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("ProjektDaten", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RearIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Rear", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RegionMinusIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("RegionMinus", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RegionPlusIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("RegionPlus", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap RightIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Right", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StartIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Start", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap TopIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("Top", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UnknownMaterialIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("UnbekanntesMaterial", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ConnectorHideIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("VerbinderAusblenden", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }

        /// <summary>
        ///   Sucht eine lokalisierte Ressource des Typs System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap XykIcon
        {
            get
            {
                object obj = ResourceManager.GetObject("xyk", resourceCulture);
                return (System.Drawing.Bitmap) (obj);
            }
        }
    }
}
