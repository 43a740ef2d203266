// Stand-in for the Unity player (not Unity itself): the host's part. It keeps the scene, runs frames
// (Start, Update, coroutines, Invoke, 2D trigger contacts, delayed Destroy, a pending LoadLevel), and
// lets a program or a test register scenes and assets, press the mouse or a key, and set the screen.
// What the host does between frames (adding components, activating objects) takes effect at the next
// frame, as a loaded scene's objects do; what scripts do during a frame, and Instantiate, take effect at once.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Host
	{
		internal static double now;
		internal static string pendingLevel;
		static bool inFrame;
		static int frame;
		static readonly List<GameObject> scene = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(MonoBehaviour owner, string method, double due)> invokes = new List<(MonoBehaviour, string, double)>();
		static readonly List<(Object target, double due)> destroys = new List<(Object, double)>();
		static readonly List<string> sceneNames = new List<string>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

		public static readonly List<string> LoadedLevels = new List<string>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitCalled;
		public static int ClipsPlayed;
		public const float FrameTime = 0.02f;

		public static void Reset()
		{
			foreach (GameObject go in scene) go.destroyed = true;
			scene.Clear();
			coroutines.Clear();
			invokes.Clear();
			destroys.Clear();
			scenes.Clear();
			sceneNames.Clear();
			contacts.Clear();
			Resources.assets.Clear();
			PlayerPrefs.ints.Clear();
			PlayerPrefs.strings.Clear();
			LoadedLevels.Clear();
			OpenedUrls.Clear();
			QuitCalled = false;
			ClipsPlayed = 0;
			now = 0;
			frame = 0;
			pendingLevel = null;
			Application.loadedLevelName = "";
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			AudioListener.volume = 1f;
			SetScreen(800, 1280);
			Input.down = Input.up = Input.escape = false;
			Input.mousePosition = Vector3.zero;
			Random.source = new System.Random(1);
			Social.Active = null;
		}

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
			if (!sceneNames.Contains(name)) sceneNames.Add(name);
		}

		public static void RegisterAsset(string name, Object asset)
		{
			Resources.assets[name] = asset;
			if (asset is GameObject go) MakeAsset(go);
		}

		public static void PressMouse(Vector3 screenPoint)
		{
			Input.mousePosition = screenPoint;
			Input.down = true;
		}

		public static void ReleaseMouse() { Input.up = true; }

		public static void PressKey(KeyCode key) { Input.escape = key == KeyCode.Escape; }

		public static void Run(float seconds)
		{
			// Every frame lasts FrameTime unless a length is passed, unlike Unity's measured frame
			// times; 4.1 seconds runs 205 frames.
			for (int i = (int)Math.Ceiling(seconds / FrameTime - 1e-4); i > 0; i--) Frame();
		}

		public static void Frame(float dt = FrameTime)
		{
			inFrame = true;
			try
			{
				frame++;
				Time.deltaTime = dt * Time.timeScale;
				now += Time.deltaTime;
				foreach (GameObject go in SceneObjects()) SyncOne(go);
				foreach (MonoBehaviour mb in Behaviours())
					if (mb.awoken && !mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
					{
						mb.started = true;
						// Start is called like any message and its return value dropped, so a
						// Start written as an IEnumerator never runs its body; Unity would run it
						// as a coroutine.
						Call(mb, "Start");
					}
				List<MonoBehaviour> updating = Behaviours().FindAll(mb => mb.started && mb.enabled && mb.gameObject.activeInHierarchy);
				foreach (MonoBehaviour mb in updating)
					if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy)
						Call(mb, "Update");
				foreach (Coroutine c in coroutines.ToArray())
				{
					if (c.done) continue;
					if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.done = true;
					else if (c.waitFrame < frame && now >= c.resumeAt - 1e-6 && (c.waitFor == null || c.waitFor.done)) Step(c);
				}
				coroutines.RemoveAll(c => c.done);
				foreach (var call in invokes.ToArray())
					if (now >= call.due - 1e-6)
					{
						invokes.Remove(call);
						if (call.owner) Call(call.owner, call.method);
					}
				TriggerContacts();
				foreach (var d in destroys.ToArray())
					if (now >= d.due - 1e-6)
					{
						destroys.Remove(d);
						DestroyNow(d.target);
					}
				if (pendingLevel != null) LoadNow();
			}
			finally
			{
				Input.down = Input.up = Input.escape = false;
				inFrame = false;
			}
		}

		internal static GameObject[] SceneObjects() { return scene.ToArray(); }

		internal static IEnumerable<Component> ActiveComponents()
		{
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (!c.destroyed) yield return c;
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject go in scene)
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb) all.Add(mb);
			return all;
		}

		internal static void AddToScene(GameObject go) { scene.Add(go); }
		internal static void RemoveFromScene(GameObject go) { scene.Remove(go); }

		internal static void MakeAsset(GameObject go)
		{
			go.isAsset = true;
			scene.Remove(go);
			foreach (Transform child in go.transform.children) MakeAsset(child.gameObject);
		}

		internal static void Instantiated(List<GameObject> made)
		{
			scene.AddRange(made);
			foreach (GameObject go in made) SyncOne(go);
		}

		internal static void Sync(GameObject go) { if (inFrame) SyncOne(go); }

		internal static void SyncTree(GameObject go)
		{
			if (!inFrame) return;
			SyncOne(go);
			foreach (Transform child in go.transform.children.ToArray()) SyncTree(child.gameObject);
		}

		/// Awake on first activation, then OnEnable or OnDisable as the behaviour's state changes.
		static void SyncOne(GameObject go)
		{
			if (go.destroyed || go.isAsset) return;
			foreach (Component c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
				bool active = go.activeInHierarchy;
				if (active && !mb.awoken)
				{
					mb.awoken = true;
					Call(mb, "Awake");
				}
				bool wanted = go.activeInHierarchy && mb.enabled && !mb.destroyed;
				if (wanted != mb.enabledState && (mb.awoken || !wanted))
				{
					mb.enabledState = wanted;
					Call(mb, wanted ? "OnEnable" : "OnDisable");
				}
				if (!go.activeInHierarchy)
					foreach (Coroutine co in coroutines)
						if (co.owner == mb) co.done = true;
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine, owner = owner };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			if (!c.routine.MoveNext())
			{
				c.done = true;
				return;
			}
			object current = c.routine.Current;
			c.waitFrame = frame;
			c.waitFor = current as Coroutine;
			c.resumeAt = current is WaitForSeconds w ? now + w.seconds : now;
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time) { invokes.Add((owner, method, now + time)); }

		internal static void ScheduleDestroy(Object target, float t) { destroys.Add((target, now + t)); }

		static void DestroyNow(Object target)
		{
			if (!target) return;
			if (target is GameObject go)
			{
				go.transform.parent?.children.Remove(go.transform);
				DestroyTree(go);
			}
			else if (target is Component c)
			{
				if (c is MonoBehaviour mb && mb.enabledState) Call(mb, "OnDisable");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		static void DestroyTree(GameObject go)
		{
			foreach (Transform child in go.transform.children.ToArray()) DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && mb.enabledState && !mb.destroyed)
				{
					mb.enabledState = false;
					Call(mb, "OnDisable");
				}
				c.destroyed = true;
			}
			go.destroyed = true;
			scene.Remove(go);
		}

		static void LoadNow()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject go in SceneObjects())
				if (go.transform.parent == null && !go.kept && !go.destroyed) DestroyTree(go);
			List<GameObject> kept = new List<GameObject>(scene);
			Application.loadedLevelName = name;
			LoadedLevels.Add(name);
			Console.WriteLine("[host] loaded level " + name);
			if (scenes.TryGetValue(name, out Action build))
			{
				inFrame = false;
				build();
				inFrame = true;
				foreach (GameObject go in SceneObjects()) SyncOne(go);
			}
			foreach (GameObject go in kept)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour mb && go.activeInHierarchy) Call(mb, "OnLevelWasLoaded", Math.Max(0, sceneNames.IndexOf(name)));
		}

		static void TriggerContacts()
		{
			BoxCollider2D[] boxes = Object.FindObjectsOfType<BoxCollider2D>();
			HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
			List<(BoxCollider2D, BoxCollider2D)> entered = new List<(BoxCollider2D, BoxCollider2D)>();
			for (int i = 0; i < boxes.Length; i++)
				for (int j = i + 1; j < boxes.Length; j++)
					if (boxes[i].enabled && boxes[j].enabled && Overlap(boxes[i], boxes[j]))
					{
						touching.Add((boxes[i], boxes[j]));
						if (!contacts.Contains((boxes[i], boxes[j]))) entered.Add((boxes[i], boxes[j]));
					}
			contacts = touching;
			foreach ((BoxCollider2D a, BoxCollider2D b) in entered)
			{
				foreach (Component c in a.gameObject.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled) Call(mb, "OnTriggerEnter2D", b);
				foreach (Component c in b.gameObject.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabled) Call(mb, "OnTriggerEnter2D", a);
			}
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			Vector3 sa = a.transform.lossyScale, sb = b.transform.lossyScale;
			Vector3 pa = a.transform.position + new Vector3(a.offset.x * sa.x, a.offset.y * sa.y, 0f);
			Vector3 pb = b.transform.position + new Vector3(b.offset.x * sb.x, b.offset.y * sb.y, 0f);
			return Math.Abs(pa.x - pb.x) < (Math.Abs(a.size.x * sa.x) + Math.Abs(b.size.x * sb.x)) / 2f
				&& Math.Abs(pa.y - pb.y) < (Math.Abs(a.size.y * sa.y) + Math.Abs(b.size.y * sb.y)) / 2f;
		}

		/// Calls a message by name, public or private, as the engine does; false when the behaviour has none.
		internal static bool Call(MonoBehaviour target, string method, params object[] args)
		{
			for (Type t = target.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name != method || m.GetParameters().Length != args.Length) continue;
					try
					{
						m.Invoke(target, args);
					}
					catch (TargetInvocationException e)
					{
						ExceptionDispatchInfo.Capture(e.InnerException).Throw();
					}
					return true;
				}
			return false;
		}
	}
}
