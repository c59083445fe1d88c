using System;
using graficInterface;

namespace Interface
{
    /// <summary>
    /// Matrix 4x4, used for scaling, rotating, translating transformation between two different
    /// coordinate systems. This class also provide conversion from and to matrix and euler 
    /// representation of a coordinated system's location.
    /// </summary>
    public class Matrix4
    {
        /// <summary>
        /// Identity matrix. Transforming a vector with it leaves the vector unchanged.
        /// </summary>
        public static Matrix4 IDENTITY
        { 
            // Each read builds a new instance, so a caller that writes to the public fields of the
            // result never changes what the next read returns.
            get
            {
                return new Matrix4
                (
                    1.0f, 0.0f, 0.0f, 0.0f,
                    0.0f, 1.0f, 0.0f, 0.0f,
                    0.0f, 0.0f, 1.0f, 0.0f,
                    0.0f, 0.0f, 0.0f, 1.0f
                );
            } 
        }
        /// <summary>
        /// Matrix with zero value for each cell. After doing multiply with all vectors, it will
        /// make all vectors to zero.
        /// </summary>
        public static Matrix4 ZERO
        {
            // Like IDENTITY, each read gives a fresh instance, so changing the result only affects
            // the caller's copy.
            get
            {
                return new Matrix4
                (
                    0.0f, 0.0f, 0.0f, 0.0f,
                    0.0f, 0.0f, 0.0f, 0.0f,
                    0.0f, 0.0f, 0.0f, 0.0f,
                    0.0f, 0.0f, 0.0f, 0.0f
                );
            }
        }
        /// <summary>
        /// One.
        /// </summary>
        public float _11;
        /// <summary>
        /// Two.
        /// </summary>
        public float _12;
        /// <summary>
        /// Three.
        /// </summary>
        public float _13;
        /// <summary>
        /// Four.
        /// </summary>
        public float _14;
        /// <summary>
        /// Five.
        /// </summary>
        public float _21;
        /// <summary>
        /// Six.
        /// </summary>
        public float _22;
        /// <summary>
        /// Seven.
        /// </summary>
        public float _23;
        /// <summary>
        /// Eight.
        /// </summary>
        public float _24;
        /// <summary>
        /// Nine.
        /// </summary>
        public float _31;
        /// <summary>
        /// Ten.
        /// </summary>
        public float _32;
        /// <summary>
        /// Eleven.
        /// </summary>
        public float _33;
        /// <summary>
        /// Twelve.
        /// </summary>
        public float _34;
        /// <summary>
        /// Thirteen.
        /// </summary>
        public float _41;
        /// <summary>
        /// Fourteen.
        /// </summary>
        public float _42;
        /// <summary>
        /// Fifteen.
        /// </summary>
        public float _43;
        /// <summary>
        /// Sixteen.
        /// </summary>
        public float _44;
        /// <summary>
        /// Create a matrix from rotation axis vector, rotation angle, and translation vector.
        /// </summary>
        /// <param name="axis">Rotation axis vector.</param>
        /// <param name="angle">Rotation angle.</param>
        /// <param name="pos">Translation vector.</param>
        public Matrix4(Vector3 axis, float angle, Vector3 pos)
        {
            // The axis and angle are first turned into a quaternion (vx, vy, vz, s) built from
            // half the angle, which is in radians as Math.Sin expects.
            float temp = angle * 0.5f;
            float sa = (float)Math.Sin(temp);
            float ca = (float)Math.Cos(temp);
            float vx = axis.X * sa;
            float vy = axis.Y * sa;
            float vz = axis.Z * sa;
            float s = ca;

            float xx = vx * vx;
            float xy = vy * vx;
            float xz = vz * vx;
            float yy = vy * vy;
            float yz = vz * vy;
            float zz = vz * vz;
            float sx = s * vx;
            float sy = s * vy;
            float sz = s * vz;

            // These are the unit-quaternion rotation terms, so the axis must have length 1; any
            // other length yields a matrix that also scales. For axis (1, 0, 0) and angle a this
            // gives _22 = cos a, _23 = -sin a, _32 = sin a.
            _11 = 1.0f - 2.0f * (yy + zz);
            _12 = 2.0f * (xy - sz);
            _13 = 2.0f * (xz + sy);

            _21 = 2.0f * (xy + sz);
            _22 = 1.0f - 2.0f * (xx + zz);
            _23 = 2.0f * (yz - sx);

            _31 = 2.0f * (xz - sy);
            _32 = 2.0f * (yz + sx);
            _33 = 1.0f - 2.0f * (xx + yy);

            // The fourth column stays 0, 0, 0, 1 and the position goes in the fourth row, so
            // Transform(Vector3) adds pos after rotating.
            _14 = _24 = _34 = 0.0f;
            _41 = pos.X;
            _42 = pos.Y;
            _43 = pos.Z;
            _44 = 1.0f;
        }
        /// <summary>
        /// Create matrix from translation and rotation vector.
        /// </summary>
        /// <param name="pos">Translation vector.</param>
        /// <param name="rot">Rotation vector.</param>
        public Matrix4(Vector3 pos, Vector3 rot)
        {
            // The three angles are in radians.
            float cX = (float)Math.Cos(rot.X);
            float sX = (float)Math.Sin(rot.X);

            float cY = (float)Math.Cos(rot.Y);
            float sY = (float)Math.Sin(rot.Y);

            float cZ = (float)Math.Cos(rot.Z);
            float sZ = (float)Math.Sin(rot.Z);

            Matrix4 matrixX = new Matrix4(
                1.0f, 0.0f, 0.0f, 0.0f,
                0.0f, cX, sX, 0.0f,
                0.0f, -sX, cX, 0.0f,
                0.0f, 0.0f, 0.0f, 1.0f
            );

            Matrix4 matrixY = new Matrix4(
                cY, 0.0f, -sY, 0.0f,
                0.0f, 1.0f, 0.0f, 0.0f,
                sY, 0.0f, cY, 0.0f,
                0.0f, 0.0f, 0.0f, 1.0f
            );

            Matrix4 matrixZ = new Matrix4(
                cZ, sZ, this._13, 0.0f,
                -sZ, cZ, 0.0f, 0.0f,
                0.0f, 0.0f, 1.0f, 0.0f,
                0.0f, 0.0f, 0.0f, 1.0f
            );

            // Transform(Matrix4) puts this on the left and vectors are rows multiplied from the
            // left, so a point is turned about X first, then Y, then Z. Changing this order
            // changes the result and no longer matches what GetAngles reads back. For example, rot
            // (0, 0, π/2) sends (1, 0, 0) to (0, 1, 0).
            Matrix4 matrixRot = matrixX.Transform(matrixY).Transform(matrixZ);
            _11 = matrixRot._11;
            _12 = matrixRot._12;
            _13 = matrixRot._13;
            _14 = matrixRot._14;

            _21 = matrixRot._21;
            _22 = matrixRot._22;
            _23 = matrixRot._23;
            _24 = matrixRot._24;

            _31 = matrixRot._31;
            _32 = matrixRot._32;
            _33 = matrixRot._33;
            _34 = matrixRot._34;

            // The translation is copied in unrotated and is applied after the rotation.
            _41 = pos.X;
            _42 = pos.Y;
            _43 = pos.Z;
            _44 = 1.0f;
        }
        /// <summary>
        /// Generic constructor.
        /// </summary>
        /// <param name="f11">One.</param>
        /// <param name="f12">Two.</param>
        /// <param name="f13">Three.</param>
        /// <param name="f14">Four.</param>
        /// <param name="f21">Five.</param>
        /// <param name="f22">Six.</param>
        /// <param name="f23">Seven.</param>
        /// <param name="f24">Eight.</param>
        /// <param name="f31">Nine.</param>
        /// <param name="f32">Ten.</param>
        /// <param name="f33">Eleven.</param>
        /// <param name="f34">Twelve.</param>
        /// <param name="f41">Thirteen.</param>
        /// <param name="f42">Fourteen.</param>
        /// <param name="f43">Fifteen.</param>
        /// <param name="f44">Sixteen.</param>
        public Matrix4(
                float f11, float f12, float f13, float f14,
                float f21, float f22, float f23, float f24,
                float f31, float f32, float f33, float f34,
                float f41, float f42, float f43, float f44)
        {
            _11 = f11;
            _12 = f12;
            _13 = f13;
            _14 = f14;

            _21 = f21;
            _22 = f22;
            _23 = f23;
            _24 = f24;

            _31 = f31;
            _32 = f32;
            _33 = f33;
            _34 = f34;

            _41 = f41;
            _42 = f42;
            _43 = f43;
            _44 = f44;
        }
        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="other">Another matrix.</param>
        public Matrix4(Matrix4 other)
        {
            _11 = other._11;
            _12 = other._12;
            _13 = other._13;
            _14 = other._14;

            _21 = other._21;
            _22 = other._22;
            _23 = other._23;
            _24 = other._24;

            _31 = other._31;
            _32 = other._32;
            _33 = other._33;
            _34 = other._34;

            _41 = other._41;
            _42 = other._42;
            _43 = other._43;
            _44 = other._44;
        }
        /// <summary>
        /// Empty constructor, creates an identity matrix.
        /// </summary>
        public Matrix4()
        {
            // Same values as IDENTITY.
            _11 = _22 = _33 = _44 = 1.0f;
            _12 = _13 = _14 = _21 = _23 = _24 = _31 = _32 = _34 = _41 = _42 = _43 = 0.0f;
        }
        /// <summary>
        /// Transform from 3d vector to 3d vector, does not multiplied for 4x4 matrix.
        /// </summary>
        /// <param name="v">Vector input.</param>
        /// <returns>Transformed vector input.</returns>
        public Vector3 Transform(Vector3 v)
        {
            // v is used as the row (x, y, z, 1) and the fourth result component is dropped, so
            // there is no divide by w and _14, _24, _34, _44 are never read. For IDENTITY with _41
            // = 5, (1, 2, 3) becomes (6, 2, 3).
            Vector3 vResult = new Vector3(
                v.X * _11 + v.Y * _21 + v.Z * _31 + _41,
                v.X * _12 + v.Y * _22 + v.Z * _32 + _42,
                v.X * _13 + v.Y * _23 + v.Z * _33 + _43
            );
            return vResult;
        }
        /// <summary>
        /// Transform to another matrix.
        /// </summary>
        /// <param name="other">Another matrix.</param>
        /// <returns>Matrix result.</returns>
        public Matrix4 Transform(Matrix4 other)
        {
            // Returns this × other as a new matrix, and neither operand changes. Order matters:
            // with row vectors, the result applies this first and other second.
            Matrix4 mResult = new Matrix4(
                _11 * other._11 + _12 * other._21 + _13 * other._31 + _14 * other._41,
                _11 * other._12 + _12 * other._22 + _13 * other._32 + _14 * other._42,
                _11 * other._13 + _12 * other._23 + _13 * other._33 + _14 * other._43,
                _11 * other._14 + _12 * other._24 + _13 * other._34 + _14 * other._44,

                _21 * other._11 + _22 * other._21 + _23 * other._31 + _24 * other._41,
                _21 * other._12 + _22 * other._22 + _23 * other._32 + _24 * other._42,
                _21 * other._13 + _22 * other._23 + _23 * other._33 + _24 * other._43,
                _21 * other._14 + _22 * other._24 + _23 * other._34 + _24 * other._44,

                _31 * other._11 + _32 * other._21 + _33 * other._31 + _34 * other._41,
                _31 * other._12 + _32 * other._22 + _33 * other._32 + _34 * other._42,
                _31 * other._13 + _32 * other._23 + _33 * other._33 + _34 * other._43,
                _31 * other._14 + _32 * other._24 + _33 * other._34 + _34 * other._44,

                _41 * other._11 + _42 * other._21 + _43 * other._31 + _44 * other._41,
                _41 * other._12 + _42 * other._22 + _43 * other._32 + _44 * other._42,
                _41 * other._13 + _42 * other._23 + _43 * other._33 + _44 * other._43,
                _41 * other._14 + _42 * other._24 + _43 * other._34 + _44 * other._44
            );
            return mResult;
        }
        /// <summary>
        /// Retrieve euler angles out from this matrix.
        /// </summary>
        /// <returns>Euler angles.</returns>
        public Vector3 GetAngles()
        {
            // Only the upper 3x3 rows are read, so the translation has no effect on the angles.
            Vector3 r1 = new Vector3(_11, _12, _13);
            Vector3 r2 = new Vector3(_21, _22, _23);
            Vector3 r3 = new Vector3(_31, _32, _33);

            // Gram-Schmidt: r1 is normalized before it is used to project out of r2 and r3, and r2
            // before it is used for r3, which strips scale and shear. Reordering these steps
            // leaves the rows non-orthogonal.
            r1.Normalize();
            r2 -= r1 * r1.Dot(r2);
            r2.Normalize();
            r3 -= r1 * r1.Dot(r3);
            r3 -= r2 * r2.Dot(r3);
            r3.Normalize();

            // A negative triple product means the rows form a reflection. Negating all three rows
            // makes it positive before the angles are read.
            if (r1.Dot(r2.Cross(r3)) < 0)
            {
                r1 *= -1.0f;
                r2 *= -1.0f;
                r3 *= -1.0f;
            }

            float x;
            // For the X·Y·Z product built by the (pos, rot) constructor, r1 is (cY cZ, cY sZ,
            // -sY). So y = asin(sY) lies in [-π/2, π/2], and x and z come from atan2 in (-π, π].
            float y = (float)Math.Asin(-r1.Z);
            float z;
            if ((float)Math.Cos(y) != 0.0f)
            {
                x = (float)Math.Atan2(r2.Z, r3.Z);
                z = (float)Math.Atan2(r1.Y, r1.X);
            }
            else
            {
                x = (float)Math.Atan2(-r3.X, r2.Y);
                z = 0.0f;
            }

            return new Vector3(x, y, z);
        }
        /// <summary>
        /// Retrieve translation vector out from this matrix.
        /// </summary>
        /// <returns>Translation vector.</returns>
        public Vector3 GetTranslation()
        {
            return new Vector3(_41, _42, _43);
        }
    }
}
