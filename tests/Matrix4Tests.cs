/*
 * Builds a Matrix4 from a translation and Euler angles, then reads both back. The angles must come
 * back to three decimals and the translation exactly.
 */
using graficInterface;
using Interface;
using Xunit;

namespace Tests
{
    public class Matrix4Tests
    {
        [Fact]
        public void EulerWinkel_UeberMatrix_ZurueckGerechnet()
        {
            Vector3 rot = new Vector3(0.3f, -0.7f, 1.2f);
            Matrix4 m = new Matrix4(new Vector3(10, 20, 30), rot);
            Vector3 back = m.GetAngles();
            // Precision 3 compares the two values after rounding each to three decimal places.
            Assert.Equal(rot.X, back.X, 3);
            Assert.Equal(rot.Y, back.Y, 3);
            Assert.Equal(rot.Z, back.Z, 3);
            Vector3 t = m.GetTranslation();
            Assert.Equal(new[] { 10f, 20f, 30f }, new[] { t.X, t.Y, t.Z });
        }
    }
}
