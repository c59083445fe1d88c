/*
 * Supplies display outlines and nominal depth and width values for each AluProfile. Each method
 * switches on the profile. Unknown values show an error box and return a fallback: null for the
 * outline, 21 for depth and 50 for width. The outline arrays are static, and the same instance
 * goes to every caller, so writing into a returned array changes it for all later calls.
 */
using System;
using System.Windows.Forms;
using graficInterface;

namespace Core
{	
    /// <summary>
    /// Dient dem Erstellen der Outline (für die Anzeige im Programm) für den Alurahmen
    /// </summary>
	public static class AluProfileShapes
	{
        /// <summary>
        /// π/4, which is 45° in radians. Dividing by sin(45°) ≈ 0.7071 multiplies a width by about
        /// 1.414, e.g. 19 becomes about 26.87.
        /// </summary>
        private const float Rad45 = 0.7853982f;

        /// <summary>
        /// Standard-Profil 20.6mm tief
        /// </summary>
		private static Vector2[] narrowOutline = new Vector2[]
		{
            new Vector2(0, 0),                                                  // 1
            new Vector2( (float)(19 / Math.Sin(Rad45)), 0),            // 2
            new Vector2( (float)(19 / Math.Sin(Rad45)), 1 ),           // 3
            new Vector2( (float)(13 / Math.Sin(Rad45)), 1 ),          // 4
            new Vector2( (float)(13 / Math.Sin(Rad45)), 6 ),          // 5
            new Vector2( (float)(19 / Math.Sin(Rad45)), 6 ),          // 6

            new Vector2((float)(19 / Math.Sin(Rad45)), 20.6f ),         // 7
            new Vector2( 0, 20.6f ),                                            // 8
        };

		/// <summary>
		/// X runs up to 50 / sin(45°) ≈ 70.71 and the height is 20.6, with a step between y 1 and y
		/// 6 at x ≈ 2.83.
		/// </summary>
		private static Vector2[] wideOutline = new Vector2[]
		{
            new Vector2(0, 0),                          // 1
			new Vector2((float)(8/Math.Sin(Rad45)), 0 ),   // 2
			new Vector2((float)(8/Math.Sin(Rad45)), 1 ),   // 3
			new Vector2((float)(2/Math.Sin(Rad45)), 1 ),  // 4
			new Vector2((float)(2/Math.Sin(Rad45)), 6 ),  // 5
            new Vector2((float)(50/Math.Sin(Rad45)), 6 ), // 6
			

            new Vector2((float)(50/Math.Sin(Rad45)), 20.6f ),           // 7
            new Vector2(0, 20.6f),                                  // 8
		};
		
		/// <summary>
		/// Six points with a single step at y 4.3, reaching x ≈ 70.71 and height 20.6.
		/// </summary>
		private static Vector2[] wideFlatOutline = new Vector2[]
		{
            new Vector2(0, 0 ),                                 // 1
			new Vector2( (float)(2/Math.Sin(Rad45)), 0 ),  // 2
			new Vector2( (float)(2/Math.Sin(Rad45)), 4.3f ),  // 3
			new Vector2( (float)(50/Math.Sin(Rad45)), 4.3f ), // 4
			new Vector2( (float)(50/Math.Sin(Rad45)), 20.6f ),         // 5
			new Vector2(0, 20.6f ),                                 // 6			
		};
		
		
		/// <summary>
		/// Liefert die Outline, die zu einem Profil (AluProfile) am besten passt
		/// </summary>
		public static Vector2[] GetOutline(AluProfile profile)
		{
            switch (profile)
			{
    			case AluProfile.Narrow:
				return narrowOutline;
			case AluProfile.Wide:
				return wideOutline;
			case AluProfile.WideFlat:
				return wideFlatOutline;
			default:
				MessageBox.Show("Das Profil \"" + profile + "\" ist nicht bekannt, kann AluRahmen nicht einfügen", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Callers receive null for an unknown profile and must handle it.
				return null;
			}
		}

        /// <summary>
        /// Liefert die 'optimale' tiefe für ein Profil
        /// </summary>
        public static float GetProfileDepth(AluProfile profile)
        {
            switch (profile)
            {
                case AluProfile.Narrow:
                    return 20.6f;
                case AluProfile.Wide:
                    return 20.6f;
                case AluProfile.WideFlat:
                    return 20.2f;
                default:
                    MessageBox.Show("Das Profil \"" + profile + "\" ist nicht bekannt, die Profiltiefe kann nicht ermittelt werden", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return 21;
            }
        }

        /// <summary>
        /// These widths match the unscaled x values used in the outlines: 19 for Narrow, and 50 for
        /// Wide and WideFlat.
        /// </summary>
        public static float GetProfileWidth(AluProfile profile)
        {
            switch (profile)
            {
                case AluProfile.Narrow:
                    return 19;
                case AluProfile.Wide:
                    return 50;
                case AluProfile.WideFlat:
                    return 50;
                default:
                    MessageBox.Show("Das Profil \"" + profile + "\" ist nicht bekannt, die Profilbreite kann nicht ermittelt werden", "Gekko3D", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Unknown profiles get the same width as the wide profiles after the error
                    // box.
                    return 50;
            }
        }
	}
}
