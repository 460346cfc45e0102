// Stand-in for the Unity engine's vector maths and Random: not the engine. Rotations keep their Euler
// angles, applied z, then x, then y, as Unity does.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static Vector3 operator *(float d, Vector3 a) => a * d;

        public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 way = target - current;
            float length = way.magnitude;
            return length <= maxDistanceDelta || length == 0 ? target : current + way * (maxDistanceDelta / length);
        }

        /// <summary>Degrees between two directions, 0 where either is zero.</summary>
        public static float Angle(Vector3 from, Vector3 to)
        {
            float lengths = from.magnitude * to.magnitude;
            if (lengths == 0)
                return 0;
            double cosine = (from.x * to.x + from.y * to.y + from.z * to.z) / lengths;
            return (float)(Math.Acos(Math.Clamp(cosine, -1, 1)) * 180 / Math.PI);
        }

        public override string ToString() => FormattableString.Invariant($"({x:0.00}, {y:0.00}, {z:0.00})");
    }

    public struct Quaternion
    {
        Vector3 angles;

        public static Quaternion identity => new Quaternion();

        public static Quaternion Euler(Vector3 euler) => new Quaternion { angles = euler };

        /// <summary>
        /// Each angle is wrapped on its own, so Euler(100, 0, 0) reads back as (100, 0, 0); Unity,
        /// which converts through a quaternion, returns an equivalent triple such as (80, 180,
        /// 180).
        /// </summary>
        public Vector3 eulerAngles => new Vector3(Wrap(angles.x), Wrap(angles.y), Wrap(angles.z));

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            double radians = Math.PI / 180, c = Math.Cos(rotation.angles.z * radians), s = Math.Sin(rotation.angles.z * radians);
            (double x, double y, double z) = (point.x * c - point.y * s, point.x * s + point.y * c, point.z);
            c = Math.Cos(rotation.angles.x * radians);
            s = Math.Sin(rotation.angles.x * radians);
            (y, z) = (y * c - z * s, y * s + z * c);
            c = Math.Cos(rotation.angles.y * radians);
            s = Math.Sin(rotation.angles.y * radians);
            (x, z) = (x * c + z * s, -x * s + z * c);
            return new Vector3((float)x, (float)y, (float)z);
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        /// <summary>
        /// NextDouble never reaches 1, so max is never returned, unlike Unity, whose float Range
        /// includes max.
        /// </summary>
        public static float Range(float minInclusive, float maxInclusive) => minInclusive + (float)source.NextDouble() * (maxInclusive - minInclusive);
    }
}
