using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Each test starts from an empty engine and builds what its scene or prefab would hold.
public abstract class Play
{
	protected Play() { Host.Reset(); }

	protected static GameObject Obj(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		go.transform.localPosition = Vector3.zero;
		return go;
	}

	protected static T Add<T>(string name, Transform parent = null) where T : Component, new()
	{
		return Obj(name, parent).AddComponent<T>();
	}

	protected static Camera MainCamera()
	{
		Camera cam = Add<Camera>("Main Camera");
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0f, 0f, -10f);
		return cam;
	}

	/// A button as a prefab holds it: a named child with a box collider, on a layer the pages' masks let through.
	protected static GameObject Button(string name, Transform parent, float x, float y)
	{
		GameObject go = Obj(name, parent);
		go.transform.position = new Vector3(x, y, 0f);
		go.layer = 8;
		go.AddComponent<BoxCollider>();
		return go;
	}

	protected static void Click(Camera cam, GameObject button)
	{
		Host.PressMouse(cam.WorldToScreenPoint(button.transform.position));
		Host.Frame();
		Host.ReleaseMouse();
		Host.Frame();
	}

	protected static Sprite Art(string name) { return new Sprite { name = name }; }
}
