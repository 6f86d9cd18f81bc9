// Stand-in for the Unity 4.6 engine: vectors and rotations, worked out with System.Numerics.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From(N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.n + b.n); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.n - b.n); }
		public static Vector3 operator *(Vector3 a, float d) { return From(a.n * d); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			return N.Vector3.Distance(a.n, b.n);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return From(N.Vector3.Lerp(a.n, b.n, Math.Clamp(t, 0, 1)));
		}

		// Turns the direction and changes the length, each by the fraction t.
		public static Vector3 Slerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0, 1);
			float la = a.n.Length(), lb = b.n.Length();
			if (la == 0 || lb == 0)
				return Lerp(a, b, t);
			N.Vector3 da = a.n / la, db = b.n / lb;
			float angle = MathF.Acos(Math.Clamp(N.Vector3.Dot(da, db), -1, 1)), sin = MathF.Sin(angle);
			if (sin < 1e-5f)
				return Lerp(a, b, t);
			N.Vector3 direction = da * (MathF.Sin((1 - t) * angle) / sin) + db * (MathF.Sin(t * angle) / sin);
			return From(direction * (la + (lb - la) * t));
		}

		public override string ToString()
		{
			// Unity prints each part with one decimal, as (0.0, 0.0, 1.0). This stub drops
			// trailing zeros and gives (0, 0, 1), the string Program.cs compares forward against.
			return string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2})", Round(x), Round(y), Round(z));
		}

		// To a tenth, with no "-0".
		static float Round(float value)
		{
			return MathF.Round(value, 1) + 0f;
		}
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion(N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		// Unity turns about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion(Axis(N.Vector3.UnitY, y) * Axis(N.Vector3.UnitX, x) * Axis(N.Vector3.UnitZ, z));
		}

		static N.Quaternion Axis(N.Vector3 axis, float degrees)
		{
			return N.Quaternion.CreateFromAxisAngle(axis, degrees * MathF.PI / 180);
		}

		// Forward along +z turns to the given direction, keeping up near +y.
		public static Quaternion LookRotation(Vector3 forward)
		{
			if (forward.n == N.Vector3.Zero)
				return identity;
			N.Vector3 z = N.Vector3.Normalize(forward.n);
			N.Vector3 x = N.Vector3.Normalize(N.Vector3.Cross(N.Vector3.UnitY, z));
			N.Vector3 y = N.Vector3.Cross(z, x);
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(new N.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
		}

		public static float Angle(Quaternion a, Quaternion b)
		{
			return 2 * MathF.Acos(Math.Min(Math.Abs(N.Quaternion.Dot(a.q, b.q)), 1)) * 180 / MathF.PI;
		}

		public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
		{
			float angle = Angle(from, to);
			return angle == 0 ? to : new Quaternion(N.Quaternion.Slerp(from.q, to.q, Math.Min(1, maxDegreesDelta / angle)));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			return Vector3.From(N.Vector3.Transform(point.n, rotation.q));
		}
	}
}
