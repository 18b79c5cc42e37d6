// Stands in for the Unity engine: only the members that the game's scripts, the example and the
// tests call. Rotations are handed on to System.Numerics.
using System;
using System.Collections.Generic;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null);
	}

	public class GameObject : Object
	{
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value) => activeSelf = value;
	}

	public class MonoBehaviour : Object
	{
		public Transform transform { get; } = new Transform();

		// Calls the script's method of that name, private ones too, as the engine does.
		public void SendMessage(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
	}

	public class Collider : Object
	{
	}

	public enum Space { Self, World }

	public enum RuntimePlatform { LinuxPlayer, Android }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);

		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct Quaternion
	{
		internal N.Quaternion value;

		// The engine's order: z, then x, then y, in degrees.
		public static Quaternion Euler(float x, float y, float z) => new Quaternion {
			value = N.Quaternion.CreateFromYawPitchRoll((float)(y * Mathf.Deg2Rad), (float)(x * Mathf.Deg2Rad), (float)(z * Mathf.Deg2Rad)) };

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			N.Vector3 r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.value);
			return new Vector3(r.X, r.Y, r.Z);
		}
	}

	public class Transform : Object
	{
		public Vector3 position;
		Quaternion rotation = Quaternion.Euler(0, 0, 0);

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 forward = rotation * Vector3.forward;
				Vector3 right = rotation * new Vector3(1, 0, 0);
				Vector3 up = rotation * new Vector3(0, 1, 0);
				return new Vector3(Degrees(Math.Asin(Math.Clamp(-forward.y, -1f, 1f))),
					Degrees(Math.Atan2(forward.x, forward.z)), Degrees(Math.Atan2(right.y, up.y)));
			}
			set => rotation = Quaternion.Euler(value.x, value.y, value.z);
		}

		// An angle in [0, 360); float noise next to 360 reads as 0.
		static float Degrees(double radians)
		{
			double degrees = (radians / Mathf.Deg2Rad % 360 + 360) % 360;
			return degrees > 359.999 ? 0 : (float)degrees;
		}

		public void Rotate(float x, float y, float z, Space relativeTo = Space.Self)
		{
			N.Quaternion turn = Quaternion.Euler(x, y, z).value;
			rotation.value = relativeTo == Space.Self ? rotation.value * turn : turn * rotation.value;
		}

		public void Translate(float x, float y, float z)
		{
			Vector3 move = rotation * new Vector3(x, y, z);
			position = new Vector3(position.x + move.x, position.y + move.y, position.z + move.z);
		}

		// Turns the local +z axis toward the target, with no roll.
		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double length = Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if(length > 0)
				eulerAngles = new Vector3(Degrees(-Math.Asin(d.y / length)), Degrees(Math.Atan2(d.x, d.z)), 0);
		}
	}

	public static class Mathf
	{
		internal const double Deg2Rad = Math.PI / 180;

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		// The short way round.
		public static float LerpAngle(float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			return Lerp(a, a + (delta > 180 ? delta - 360 : delta), t);
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	// Axes and buttons read values set by name; a button is held while its value is not 0.
	public static class Input
	{
		public static readonly Dictionary<string, float> values = new Dictionary<string, float>();

		public static float GetAxis(string axisName) => values.GetValueOrDefault(axisName);

		public static bool GetButton(string buttonName) => GetAxis(buttonName) != 0;
	}

	public static class Application
	{
		public static RuntimePlatform platform;
		public static int loadedLevel;

		public static void LoadLevel(int index) => loadedLevel = index;
	}
}
