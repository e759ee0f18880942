// The host's scenes, made in code as the editor would have saved them: scene 0 is the main menu,
// scenes 1 to 21 are the levels. Spawn places a unit as the editor would, wiring its fields.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public const int LastLevel = 21;

	/// <summary>
	/// Engine.Load calls this through SceneLoader. Every level from 1 to LastLevel gets the same
	/// objects, and a number above LastLevel builds nothing.
	/// </summary>
	public static void Build(int level)
	{
		if (level == 0)
		{
			Menu();
		}
		else if (level <= LastLevel)
		{
			Level();
		}
	}

	// The menu's rects on its 1280x800 canvas: no two buttons overlap.
	static void Menu()
	{
		MainManu1 menu = new GameObject("Menu", typeof(GoogleMobileAdsDemoScript), typeof(MainManu1)).GetComponent<MainManu1>();
		menu.BackGroundR = new Rect(0, 0, 1280, 800);
		menu.titleR = new Rect(340, 60, 600, 150);
		menu.playR = new Rect(540, 300, 200, 100);
		menu.rateR = new Rect(240, 600, 200, 100);
		menu.quitR = new Rect(540, 600, 200, 100);
		menu.moreR = new Rect(840, 600, 200, 100);
		menu.EscapeR = new Rect(340, 150, 600, 450);
		menu.yesR = new Rect(400, 420, 200, 100);
		menu.noR = new Rect(680, 420, 200, 100);
		menu.nobackR = new Rect(0, 0, 1280, 800);
		new GameObject("Buttons", typeof(GoogleMobileAdsDemoScript), typeof(MainMenuDrone));
	}

	static void Level()
	{
		new GameObject("CF-FPP", typeof(TouchController));
		new GameObject("KGFMapSystem", typeof(KGFMapSystem));
		new GameObject("Time", typeof(time));
		// Spawn finds this object by the name Score to wire scorer fields, so that lookup depends
		// on this name.
		new GameObject("Score", typeof(score));
		new GameObject("PictureHit", typeof(PictureHit));
		new GameObject("CameraButton", typeof(CameraButton));
		new GameObject("End", typeof(end2));

		// The overlay's rects on its 1280x800 canvas: no two buttons overlap.
		PauseGame pause = new GameObject("Pause", typeof(GoogleMobileAdsDemoScript), typeof(PauseGame)).GetComponent<PauseGame>();
		pause.pause = new Rect(1180, 20, 80, 80);
		pause.sure2 = new Rect(0, 0, 1280, 800);
		pause.pauser = new Rect(440, 120, 400, 500);
		pause.resume = new Rect(490, 220, 300, 90);
		pause.restart = new Rect(490, 330, 300, 90);
		pause.menu = new Rect(490, 440, 300, 90);
		pause.sure1 = new Rect(0, 0, 1280, 800);
		pause.sure3 = new Rect(340, 540, 600, 240);
		pause.sure = new Rect(390, 560, 500, 80);
		pause.yestext = new Rect(420, 660, 200, 90);
		pause.notext = new Rect(660, 660, 200, 90);

		// Health's point is the player itself. Its bullet is a prefab outside the scene, which
		// gets no messages until Instantiate copies it into the scene.
		GameObject player = new GameObject("Player", typeof(Animator), typeof(Health));
		player.tag = "Player";
		Health health = player.GetComponent<Health>();
		health.healthBar = Bar("HealthBar", 120);
		health.bullet = Engine.Prefab("Effect");
		health.point = player;

		// Adding RectTransform replaces the plain Transform, which is what lets the next line cast
		// transform to RectTransform.
		GameObject map = new GameObject("Miniiimaps", typeof(RectTransform), typeof(MiniMaps));
		((RectTransform)map.transform).sizeDelta = new Vector2(200, 200);
		map.GetComponent<MiniMaps>().target = player.transform;
	}

	static RectTransform Bar(string name, float width)
	{
		// The bar's rect is centred on its pivot: a width of 120 gives x from -60 to 60 and y from
		// -5 to 5.
		RectTransform bar = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
		bar.sizeDelta = new Vector2(width, 10);
		return bar;
	}

	// Places a unit at (x, 0, z) with an Animator, an Animation, a LineRenderer and the named
	// components, and wires their empty public fields by name, as the editor's scene would have.
	public static GameObject Spawn(string name, string tag, float x, float z, params string[] components)
	{
		GameObject unit = new GameObject(name, typeof(Animator), typeof(Animation), typeof(LineRenderer));
		unit.tag = tag;
		unit.transform.position = new Vector3(x, 0, z);
		foreach (string component in components)
		{
			// Looks first in the game's assembly by exact full name, then in UnityEngine, so
			// Rigidbody resolves to UnityEngine.Rigidbody. Outside a scene load, each script's
			// Awake runs inside AddComponent, before the wiring below, so only Start on the next
			// frame sees the wired fields.
			Type type = typeof(Health).Assembly.GetType(component) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + component);
			if (type == null)
			{
				throw new ArgumentException("no component " + component);
			}
			unit.AddComponent(type);
		}

		// Each of these is created at most once per unit and shared by every matching field of
		// every script on it.
		GameObject[] points = null;
		GameObject effect = null;
		Rigidbody bullet = null;
		foreach (MonoBehaviour behaviour in unit.GetComponents<MonoBehaviour>())
		{
			foreach (FieldInfo field in behaviour.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				// A boxed value-type field is never null, so only reference fields that are still
				// unset get filled. A reference to a destroyed object is not null to this plain
				// object comparison, so it is kept.
				if (field.GetValue(behaviour) != null)
				{
					continue;
				}
				object value = null;
				switch (field.Name)
				{
					case "point1":
					case "point2":
					case "point3":
						// The waypoints form a square with 20-unit sides next to the spawn point:
						// at x 0, z 0 they are at (20, 0), (20, 20) and (0, 20).
						points = points ?? new[] {
							Waypoint(name + "-point1", x + 20, z),
							Waypoint(name + "-point2", x + 20, z + 20),
							Waypoint(name + "-point3", x, z + 20) };
						// The sixth character is the digit, so point2 gives '2' - '1' = 1.
						value = points[field.Name[5] - '1'];
						break;
					case "point":
						value = unit;
						break;
					case "bullet":
					case "Muzzle":
					case "explosssion":
						// A Rigidbody-typed field gets a Bullet prefab with a Rigidbody on it. Any
						// other type gets the shared Effect prefab, which is kept only if the
						// field's type can hold it.
						if (field.FieldType == typeof(Rigidbody))
						{
							value = bullet = bullet ?? Engine.Prefab("Bullet").AddComponent<Rigidbody>();
						}
						else
						{
							value = effect = effect ?? Engine.Prefab("Effect");
						}
						break;
					case "scorer":
						// This is null on the menu, where there is no Score object. A field typed
						// as the score script stays empty, because the type check below rejects a
						// GameObject.
						value = GameObject.Find("Score");
						break;
					case "healthBar":
						// Unlike the shared prefabs, each healthBar field gets its own bar, 100
						// wide.
						value = Bar(name + "-bar", 100);
						break;
				}
				if (value != null && field.FieldType.IsInstanceOfType(value))
				{
					field.SetValue(behaviour, value);
				}
			}
		}

		// Minimap blips are made only in levels, where Application.loadedLevel is 1 or more.
		if (Application.loadedLevel >= 1)
		{
			GameObject blip = new GameObject(name + "-blip", typeof(RectTransform), typeof(Blips));
			blip.GetComponent<Blips>().target = unit.transform;
		}
		return unit;
	}

	static GameObject Waypoint(string name, float x, float z)
	{
		// Waypoints are ordinary scene objects, so the list, show and move commands can reach them
		// by name.
		GameObject point = new GameObject(name);
		point.transform.position = new Vector3(x, 0, z);
		return point;
	}
}
