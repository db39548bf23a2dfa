// Stand-in for Unity's maths types (Vector3, Quaternion, Rect, Color, Random), following the
// behaviour that Unity's scripting reference gives for each member the scripts call.
using System;
using System.Globalization;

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

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		// Equal when closer than 1e-5, as in Unity.
		public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
		/// <summary>
		/// Equals uses the same 1e-5 tolerance as ==, unlike Unity, whose Vector3.Equals compares
		/// the components exactly.
		/// </summary>
		public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
		public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }

		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }

		// Moves at most maxDistanceDelta toward target, landing exactly on it when near enough.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = toTarget.magnitude;
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + toTarget / distance * maxDistanceDelta;
		}

		// Turns current's direction toward target's by at most maxRadiansDelta, and moves its length
		// toward target's by at most maxMagnitudeDelta.
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float currentLength = current.magnitude, targetLength = target.magnitude;
			if (currentLength == 0 || targetLength == 0) return MoveTowards(current, target, maxMagnitudeDelta);
			Vector3 from = current / currentLength, to = target / targetLength;
			float cos = Math.Clamp(Dot(from, to), -1f, 1f);
			Vector3 direction = to;
			if (Math.Acos(cos) > maxRadiansDelta)
			{
				Vector3 across = to - from * cos;
				if (across.sqrMagnitude < 1e-12f) across = new Vector3(from.z, 0, -from.x);
				if (across.sqrMagnitude < 1e-12f) across = new Vector3(1, 0, 0);
				across = across / across.magnitude;
				direction = from * (float)Math.Cos(maxRadiansDelta) + across * (float)Math.Sin(maxRadiansDelta);
			}
			float length = currentLength + Math.Clamp(targetLength - currentLength, -maxMagnitudeDelta, maxMagnitudeDelta);
			return direction * length;
		}

		public static Vector3 Reflect(Vector3 inDirection, Vector3 inNormal)
		{
			return inDirection - inNormal * (2 * Dot(inDirection, inNormal));
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		// Degrees; applied about z, then x, then y, as in Unity.
		public static Quaternion Euler(float x, float y, float z)
		{
			return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
		}

		static Quaternion Axis(float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin(half);
			return new Quaternion(ax * s, ay * s, az * s, (float)Math.Cos(half));
		}

		public Vector3 eulerAngles
		{
			get
			{
				double pitch = Math.Asin(Math.Clamp(2 * (w * x - y * z), -1f, 1f));
				double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
				double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
				return new Vector3(Wrap(Degrees(pitch)), Wrap(Degrees(yaw)), Wrap(Degrees(roll)));
			}
		}

		static float Degrees(double radians)
		{
			return (float)(radians * 180 / Math.PI);
		}

		static float Wrap(float degrees)
		{
			return degrees < 0 ? degrees + 360 : degrees;
		}

		// Faces forward with the world's up above; a zero vector gives the identity.
		public static Quaternion LookRotation(Vector3 forward)
		{
			float length = forward.magnitude;
			// This returns identity silently; Unity also logs a "Look rotation viewing vector is
			// zero" message in this case.
			if (length == 0) return identity;
			return Euler(-Degrees(Math.Asin(Math.Clamp(forward.y / length, -1f, 1f))), Degrees(Math.Atan2(forward.x, forward.z)), 0);
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (cos < 0)
			{
				b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
				cos = -cos;
			}
			double wa = 1 - t, wb = t;
			if (cos < 0.9995f)
			{
				double angle = Math.Acos(cos), sin = Math.Sin(angle);
				wa = Math.Sin((1 - t) * angle) / sin;
				wb = Math.Sin(t * angle) / sin;
			}
			Quaternion q = new Quaternion((float)(wa * a.x + wb * b.x), (float)(wa * a.y + wb * b.y), (float)(wa * a.z + wb * b.z), (float)(wa * a.w + wb * b.w));
			float norm = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / norm, q.y / norm, q.z / norm, q.w / norm);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#}, {2:0.#}, {3:0.#})", x, y, width, height);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public static Color red { get { return new Color(1, 0, 0); } }
		public static Color green { get { return new Color(0, 1, 0); } }
	}

	public static class Random
	{
		/// <summary>
		/// The generator is seeded with 1, and reseeded with 1 by Engine.Reset, so every run draws
		/// the same numbers; Unity seeds its generator randomly at startup.
		/// </summary>
		internal static System.Random generator = new System.Random(1);

		// An integer from min up to, but not including, max.
		public static int Range(int min, int max)
		{
			return max <= min ? min : generator.Next(min, max);
		}
	}
}
