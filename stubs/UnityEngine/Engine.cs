// Stand-in for the Unity engine (not Unity itself): time, input, prefs, resources, scenes,
// physics queries, cameras, audio, renderers, GUI elements and the Social API, as the scripts use them.
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return (float)Host.now; } }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Input
	{
		internal static bool down, up, escape;

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		/// <summary>
		/// Only Escape can ever read as pressed in this stub, and only mouse button 0; Unity
		/// reports every key and button.
		/// </summary>
		public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && escape; }
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 800;
		public static int height { get; internal set; } = 1280;
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static string GetString(string key) { return strings.TryGetValue(key, out string v) ? v : ""; }
		public static void SetString(string key, string value) { strings[key] = value; }
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

		/// A registered asset, or for art and prefabs nobody registered, a blank placeholder of that name.
		public static Object Load(string path)
		{
			// Unity returns null for a path with no asset; this stub never does.
			if (!assets.TryGetValue(path, out Object asset))
			{
				GameObject placeholder = new GameObject(path);
				Host.MakeAsset(placeholder);
				assets[path] = asset = placeholder;
			}
			return asset;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static void LoadLevel(string name) { Host.pendingLevel = name; }
		/// <summary>
		/// OpenURL and Quit only record the call here; Unity opens the page or ends the player.
		/// </summary>
		public static void OpenURL(string url) { Host.OpenedUrls.Add(url); }
		public static void Quit() { Host.QuitCalled = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
	}

	public static class Physics
	{
		public const int DefaultRaycastLayers = ~(1 << 2);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }

		/// The nearest active box whose x and y hold the ray (which runs along z) and whose layer is in the mask.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float nearest = float.MaxValue;
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
			{
				if (!box.enabled || (layerMask & (1 << box.gameObject.layer)) == 0) continue;
				Vector3 s = box.transform.lossyScale;
				Vector3 c = box.transform.position + new Vector3(box.center.x * s.x, box.center.y * s.y, box.center.z * s.z);
				float hx = Math.Abs(box.size.x * s.x) / 2f, hy = Math.Abs(box.size.y * s.y) / 2f, hz = Math.Abs(box.size.z * s.z) / 2f;
				// Only the ray's origin is read and its direction is ignored, unlike Unity, which
				// casts along it.
				if (Math.Abs(ray.origin.x - c.x) > hx || Math.Abs(ray.origin.y - c.y) > hy || c.z + hz < ray.origin.z) continue;
				float distance = Math.Max(0f, c.z - hz - ray.origin.z);
				if (distance <= maxDistance && distance < nearest)
				{
					nearest = distance;
					hitInfo.transform = box.transform;
				}
			}
			return hitInfo.transform != null;
		}
	}

	/// Orthographic only: the view is 2 x orthographicSize high, centred on the camera.
	public class Camera : Behaviour
	{
		public bool orthographic = true;
		public float orthographicSize = 5f;

		public static Camera main
		{
			get
			{
				foreach (Camera c in Object.FindObjectsOfType<Camera>())
					if (c.enabled && c.tag == "MainCamera") return c;
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 p = transform.position;
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			Vector3 origin = new Vector3(p.x + (position.x / Screen.width * 2f - 1f) * halfWidth, p.y + (position.y / Screen.height * 2f - 1f) * orthographicSize, p.z);
			return new Ray(origin, Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = transform.position;
			float halfWidth = orthographicSize * Screen.width / Screen.height;
			return new Vector3(((position.x - p.x) / halfWidth + 1f) / 2f * Screen.width, ((position.y - p.y) / orthographicSize + 1f) / 2f * Screen.height, position.z - p.z);
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class Collider2D : Behaviour { }

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset;
		public Vector2 size = new Vector2(1f, 1f);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public int timesPlayed;

		/// <summary>
		/// Play and PlayClipAtPoint only count calls in this stub; Unity plays the clip.
		/// </summary>
		public void Play() { timesPlayed++; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Host.ClipsPlayed++; }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>
		/// Parameters are only stored: this Animator has no states or transitions, unlike Unity's.
		/// </summary>
		public void SetInteger(string name, int value) { ints[name] = value; }
		public int GetInteger(string name) { return ints.TryGetValue(name, out int v) ? v : 0; }
	}

	public class Animation : Behaviour { }

	public class Sprite : Object { }

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color = Color.white;
		public bool enabled = true;
		public int sortingOrder;
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIElement : Behaviour
	{
		internal Rect inset;

		/// The element's place on screen: its viewport position in pixels, offset by its pixel inset.
		public Rect GetScreenRect()
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + inset.x, p.y * Screen.height + inset.y, inset.width, inset.height);
		}
	}

	public class GUITexture : GUIElement
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get { return inset; } set { inset = value; } }
	}

	public class GUIText : GUIElement
	{
		public string text = "";
		public int fontSize;
	}

	public static class Social
	{
		/// <summary>
		/// Active starts null here, so Social calls throw until a platform is set; Unity supplies a
		/// default platform.
		/// </summary>
		public static ISocialPlatform Active { get; set; }
		public static ILocalUser localUser { get { return Active.localUser; } }
		public static void ShowAchievementsUI() { Active.ShowAchievementsUI(); }
		public static void ReportScore(long score, string board, Action<bool> callback) { Active.ReportScore(score, board, callback); }
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { Active.ReportProgress(achievementID, progress, callback); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ShowAchievementsUI();
		void ReportScore(long score, string board, Action<bool> callback);
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}
}

namespace UnityEngine.UI
{
	// Two scripts import this namespace and use nothing from it.
	static class NamespaceMarker { }
}
