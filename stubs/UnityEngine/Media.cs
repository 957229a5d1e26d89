// Stand-in for the Unity engine (not the engine itself): sounds, animations, textures and the
// immediate-mode GUI. Nothing is heard or drawn: what a player would hear or see is printed, or kept
// for the host's "show".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class Texture2D : Object { }

	public class Font : Object { }

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;

		public void Play () { isPlaying = true; Say(clip, volume); }

		public void Stop ()
		{
			isPlaying = false;
			Console.WriteLine("[sound] " + name + ": " + clip.name + " stops");
		}

		public void PlayOneShot (AudioClip sound) { PlayOneShot(sound, 1); }

		public void PlayOneShot (AudioClip sound, float volumeScale) { Say(sound, volume * volumeScale); }

		void Say (AudioClip sound, float level)
		{
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "[sound] {0}: {1} (volume {2:0.###}{3})",
				name, sound.name, level, AudioListener.volume == 0 ? ", muted" : ""));
		}
	}

	/// <summary>Each clip plays for the length in seconds of game time that the scene gives it.</summary>
	public class Animation : Component
	{
		public Dictionary<string, float> clips = new Dictionary<string, float>();
		public string playing;
		float end;

		public void Play () { Play(clips.Keys.First()); }

		public void Play (string animation)
		{
			float length;
			clips.TryGetValue(animation, out length);
			playing = animation;
			end = Time.time + length;
			Console.WriteLine("[animation] " + name + ": " + animation);
		}

		public void CrossFade (string animation, float fadeLength) { Play(animation); }

		public bool IsPlaying (string animation) { return playing == animation && Time.time < end; }
	}

	/// <summary>pixelInset is its rectangle on the screen, in pixels from the bottom left.</summary>
	public class GUITexture : Component
	{
		public Texture2D texture;
		public Rect pixelInset;

		public bool HitTest (Vector3 screenPosition) { return pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y)); }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	/// <summary>
	/// Records what each object's OnGUI draws this frame, in screen pixels from the top left; a Button
	/// is true when the host's click of this frame lies inside it.
	/// </summary>
	public static class GUI
	{
		public static Color color = new Color(1, 1, 1, 1);
		public static Color contentColor = new Color(1, 1, 1, 1);
		public static int depth;
		public static GUISkin skin = new GUISkin();
		public static Vector2? click;
		public static List<KeyValuePair<GameObject, string>> drawn = new List<KeyValuePair<GameObject, string>>();
		internal static GameObject owner;
		static readonly Stack<Vector2> origins = new Stack<Vector2>();

		static Vector2 Origin { get { return origins.Count == 0 ? Vector2.zero : origins.Peek(); } }

		static Rect Draw (string what, Rect r)
		{
			Rect placed = new Rect(Origin.x + r.x, Origin.y + r.y, r.width, r.height);
			drawn.Add(new KeyValuePair<GameObject, string>(owner, what + " at " + placed));
			return placed;
		}

		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			origins.Push(new Vector2(Origin.x + position.x - scrollPosition.x, Origin.y + position.y - scrollPosition.y));
			return scrollPosition;
		}

		public static void EndScrollView () { origins.Pop(); }

		public static void BeginGroup (Rect position) { origins.Push(new Vector2(Origin.x + position.x, Origin.y + position.y)); }

		public static void EndGroup () { origins.Pop(); }

		public static void Label (Rect position, string text) { Draw("label \"" + text + "\"", position); }

		public static bool Button (Rect position, string text)
		{
			Rect placed = Draw("button \"" + text + "\"", position);
			return click.HasValue && placed.Contains(click.Value);
		}

		public static void DrawTexture (Rect position, Texture2D image)
		{
			Draw(string.Format(CultureInfo.InvariantCulture, "texture {0} (alpha {1:0.##})", image.name, color.a), position);
		}

		public static void DrawTexture (Rect position, Texture2D image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			DrawTexture(position, image);
		}
	}
}
