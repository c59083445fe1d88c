using System;

namespace graficInterface
{
    /// <summary>
    /// Punkt bzw. Richtung im Raum (mm bzw. Bogenmaß). Klasse, da null abgefragt wird
    /// und die Felder direkt verändert werden (v.Y += ...).
    /// </summary>
    [Serializable]
    public class Vector3
    {
        public float X, Y, Z;

        public Vector3() { }

        public Vector3(float x, float y, float z)
        {
            X = x; Y = y; Z = z;
        }

        public Vector3(Vector3 v)
        {
            X = v.X; Y = v.Y; Z = v.Z;
        }

        public static Vector3 ZERO { get { return new Vector3(); } }

        public static Vector3 UNITZ { get { return new Vector3(0, 0, 1); } }

        public float Length()
        {
            return (float)Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        /// <summary>Normiert den Vektor und gibt seine vorherige Länge zurück.</summary>
        public float Normalize()
        {
            float length = Length();
            if (length > 0)
            {
                X /= length; Y /= length; Z /= length;
            }
            return length;
        }

        public float Dot(Vector3 v)
        {
            return X * v.X + Y * v.Y + Z * v.Z;
        }

        public Vector3 Cross(Vector3 v)
        {
            return new Vector3(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vector3 operator *(Vector3 a, float f)
        {
            return new Vector3(a.X * f, a.Y * f, a.Z * f);
        }
    }

    /// <summary>Punkt einer Kontur in der Ebene (mm).</summary>
    [Serializable]
    public class Vector2
    {
        public float X, Y;

        public Vector2() { }

        public Vector2(float x, float y)
        {
            X = x; Y = y;
        }
    }
}
