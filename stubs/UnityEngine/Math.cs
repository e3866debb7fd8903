// Stand-in for the game engine's math types, handed on to System.Numerics; only what src/ calls.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		internal N.Vector3 numerics => new N.Vector3(x, y, z);

		/// <summary>Moves current toward target by at most maxDistanceDelta, never past it.</summary>
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var way = target.numerics - current.numerics;
			float length = way.Length();
			if (length <= maxDistanceDelta || length == 0)
				return target;
			var moved = current.numerics + way / length * maxDistanceDelta;
			return new Vector3(moved.X, moved.Y, moved.Z);
		}

		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	public struct Quaternion
	{
		const float radiansPerDegree = System.MathF.PI / 180;
		readonly N.Quaternion value;

		Quaternion(N.Quaternion value) { this.value = value; }

		public static Quaternion identity => new Quaternion(N.Quaternion.Identity);

		public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

		/// <summary>The rotation whose z axis points along forward and whose y axis leans to upwards; identity for a zero vector.</summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 upwards)
		{
			if (forward.numerics == N.Vector3.Zero)
				return identity;
			// CreateWorld takes its z axis from the negated forward, so -forward gives z = forward.
			return new Quaternion(N.Quaternion.CreateFromRotationMatrix(N.Matrix4x4.CreateWorld(N.Vector3.Zero, -forward.numerics, upwards.numerics)));
		}

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.value, b.value, Mathf.Clamp(t, 0, 1)));

		/// <summary>Degrees about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * radiansPerDegree, x * radiansPerDegree, z * radiansPerDegree));

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.value * b.value);

		public override string ToString() => $"({value.X:0.00}, {value.Y:0.00}, {value.Z:0.00}, {value.W:0.00})";
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)System.MathF.Floor(f);
		public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max);
	}
}
