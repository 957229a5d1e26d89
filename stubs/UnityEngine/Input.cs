// Stand-in for the Unity engine (not the engine itself): input, which the host sets frame by frame,
// and the physics pieces that the game's scripts touch. Bodies do not move by themselves: a force
// changes the velocity, and the host delivers collisions and pockets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		public static HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static HashSet<KeyCode> released = new HashSet<KeyCode>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static bool GetKey (KeyCode key) { return held.Contains(key); }
		public static bool GetKeyUp (KeyCode key) { return released.Contains(key); }

		public static float GetAxis (string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
		public bool freezeRotation;

		public void AddForce (Vector3 force)
		{
			velocity = velocity + force / mass;
			Console.WriteLine("[physics] " + name + " is pushed by " + force);
		}
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject;
	}
}
