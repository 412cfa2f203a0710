// A stand-in for the Unity engine: vectors, rotations, rays, planes, colours and Unity's maths helpers.
using System;
using N = System.Numerics;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;

        public Vector3(float x, float y, float z) {
            this.x = x; this.y = y; this.z = z;
        }

        public static Vector3 back => new Vector3(0, 0, -1);

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            N.Vector3.Lerp(a, b, Mathf.Clamp(t, 0f, 1f));

        public static Vector3 ClampMagnitude(Vector3 vector, float maxLength) {
            float length = ((N.Vector3)vector).Length();
            return length > maxLength ? (N.Vector3)vector * (maxLength / length) : vector;
        }

        public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
        public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion {
        private N.Quaternion q;

        // Degrees, turned about z, then x, then y.
        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) =>
            new Quaternion { q = N.Quaternion.Slerp(a.q, b.q, Mathf.Clamp(t, 0f, 1f)) };

        public static Vector3 operator *(Quaternion rotation, Vector3 point) => N.Vector3.Transform(point, rotation.q);

        // Degrees in 0..360, in the order Euler takes them.
        public Vector3 eulerAngles {
            get {
                float x = MathF.Asin(Mathf.Clamp(2 * (q.W * q.X - q.Y * q.Z), -1f, 1f));
                float y = MathF.Atan2(2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y));
                float z = MathF.Atan2(2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z));
                return new Vector3(Wrap(x), Wrap(y), Wrap(z));
            }
        }

        private static float Wrap(float radians) => (radians / Mathf.Deg2Rad % 360 + 360) % 360;
    }

    public struct Ray {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction) {
            this.origin = origin;
            this.direction = N.Vector3.Normalize(direction);
        }

        public Vector3 GetPoint(float distance) => (N.Vector3)origin + (N.Vector3)direction * distance;
    }

    public struct Plane {
        private N.Vector3 normal;
        private float distance;

        public Plane(Vector3 inNormal, Vector3 inPoint) {
            normal = N.Vector3.Normalize(inNormal);
            distance = -N.Vector3.Dot(normal, inPoint);
        }

        // True, with the distance along the ray, when the ray meets the plane in front of its origin.
        public bool Raycast(Ray ray, out float enter) {
            float facing = N.Vector3.Dot(ray.direction, normal);
            enter = 0;
            if (MathF.Abs(facing) < 1e-6f) return false;
            enter = -(N.Vector3.Dot(ray.origin, normal) + distance) / facing;
            return enter > 0;
        }
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f) {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }

        public static Color red => new Color(1, 0, 0);
        public static Color blue => new Color(0, 0, 1);
        public static Color green => new Color(0, 1, 0);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f);
        public static Color yellow => new Color(1, 0.92f, 0.016f);

        public override string ToString() => $"RGBA({r:F2}, {g:F2}, {b:F2}, {a:F2})";
    }

    public static class Mathf {
        public const float Deg2Rad = MathF.PI / 180;

        public static float Abs(float f) => MathF.Abs(f);
        public static float Sin(float f) => MathF.Sin(f);
        public static float Cos(float f) => MathF.Cos(f);
        /// <summary>
        /// Math.Clamp throws when min exceeds max; Unity's Mathf.Clamp returns a value there
        /// instead.
        /// </summary>
        public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    }

    public static class Random {
        private static readonly System.Random random = new System.Random();

        // The upper bound is excluded.
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }
}
