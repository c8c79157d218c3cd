/*
 * Builds the four scenes in code, with the objects and fields that the scripts use and nothing
 * more. Every public Texture, GUIStyle and AudioClip field gets a blank placeholder named after the
 * field; GameObject fields point at the scene's objects of the same name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	/// <summary>A golf scene: its script, the rig's yaw, its first round, the ground and the cups.</summary>
	record Course(Type controller, float yaw, int firstRound, float ground, Dictionary<string, Vector3> cups, Dictionary<string, int> markers);

	/// <summary>Each round's tee, as the controllers place the ball.</summary>
	static readonly Vector3[] tees =
	{
		new Vector3(1440, 19, 923), new Vector3(1256, 21, 244), new Vector3(322.2687f, 9.1f, 96.03321f),
		new Vector3(309.1524f, 9.1f, 233.3663f), new Vector3(425.2861f, 6.1f, 135.3793f), new Vector3(725.2621f, 6.1f, 803.1136f),
		new Vector3(1205, 21, 325), new Vector3(425.2861f, 6.1f, 135.3793f), new Vector3(80.52026f, 9.1f, 296.952f),
		new Vector3(243.082f, 6.1f, 802.0184f),
	};

	static readonly Dictionary<string, Course> courses = new Dictionary<string, Course>
	{
		["Real Golf-01"] = new Course(typeof(Controller), 180, 1, 18,
			new Dictionary<string, Vector3> { ["hole1"] = new Vector3(1440, 18, 623), ["hole3"] = new Vector3(1205, 18, 75) },
			new Dictionary<string, int> { ["killi1"] = 1, ["killi2"] = 2, ["killi3"] = 7 }),
		["Park 3"] = new Course(typeof(Controller_3), 0, 3, 8.1f,
			new Dictionary<string, Vector3> { ["hole1"] = new Vector3(322.2687f, 8.1f, 396.0332f), ["hole3"] = new Vector3(80.52026f, 8.1f, 596.952f) },
			new Dictionary<string, int> { ["killi1"] = 3, ["killi2"] = 4, ["killi3"] = 9 }),
		["Park 2"] = new Course(typeof(Controller_5), 0, 5, 5.1f,
			new Dictionary<string, Vector3> { ["hole1"] = new Vector3(484.1721f, 5.1f, 1102.566f), ["hole2"] = new Vector3(425.2861f, 5.1f, 435.3793f), ["hole3"] = new Vector3(425.2861f, 5.1f, 335.3793f) },
			new Dictionary<string, int> { ["killi1"] = 5, ["killi2"] = 6, ["killi3"] = 10, ["killi4"] = 8 }),
	};

	public static void Build(string scene)
	{
		new GameObject("admob").AddComponent<AdMob>();
		if (scene == "main_menu")
		{
			GameObject camera = new GameObject("Main Camera");
			camera.AddComponent<Camera>();
			Script<main_menu>(camera);
			camera.AddComponent<AudioSource>();
		}
		else if (courses.TryGetValue(scene, out Course course))
			BuildCourse(course);
		else
			throw new ArgumentException("no scene named " + scene);
	}

	static void BuildCourse(Course course)
	{
		Vector3 tee = tees[course.firstRound - 1];
		Quaternion yaw = Quaternion.Euler(0, course.yaw, 0);
		Vector3 f = yaw * Vector3.forward, s = yaw * Vector3.right;
		Vector3 OnGround(Vector3 p) => new Vector3(p.x, course.ground, p.z);
		var named = new Dictionary<string, GameObject>();

		new GameObject("Terrain").AddComponent<TerrainCollider>().height = course.ground;

		GameObject fwara = new GameObject("fwara");
		fwara.MakePrefab();
		GameObject ball = new GameObject("Ball");
		Script<golf_ball>(ball).fwara = fwara;
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<SphereCollider>().radius = 1;
		ball.MakePrefab();
		named["ball_pre"] = ball;

		GameObject rig = named["samaan"] = new GameObject("samaan");
		rig.transform.position = tee + new Vector3(0, 6, 0) - f * 29;
		rig.transform.rotation = yaw;
		Club<Danda>(rig, "danda");
		Club<Iron>(rig, "iron");
		GameObject camera = Child(rig, "Main Camera");
		camera.AddComponent<Camera>();
		MonoBehaviour controller = Script(camera, course.controller);
		Script<SmoothFollow>(camera);
		Script<SmoothLookAt>(camera);
		camera.AddComponent<AudioSource>();
		Club<Putter>(rig, "putter");
		Club<Sand>(rig, "sand");

		foreach (var cup in course.cups)
		{
			GameObject hole = named[cup.Key] = new GameObject(cup.Key);
			hole.transform.position = cup.Value;
			SphereCollider circle = Child(hole, "circle plane").AddComponent<SphereCollider>();
			circle.radius = 3;
			circle.isTrigger = true;
		}
		foreach (var marker in course.markers)
			(named[marker.Key] = new GameObject(marker.Key)).transform.position = tees[marker.Value - 1];

		Script<arrow>(new GameObject("arrow")).transform.position = OnGround(tee + f * 300) + new Vector3(0, 20, 0);
		Box("khappa", OnGround(tee + f * 180 + s * 40), new Vector3(40, 4, 40), true);
		Box("paani", OnGround(tee + f * 180 - s * 40), new Vector3(40, 4, 40), true);
		Box("deewar", tee + f * 420, new Vector3(400, 20, 2), false);

		foreach (var field in course.controller.GetFields().Where(fi => fi.FieldType == typeof(GameObject)))
			if (named.TryGetValue(field.Name, out GameObject target)) field.SetValue(controller, target);
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	/// <summary>A club: 29 ahead of the rig, turned 20° about x, with its head a trigger 6 below it.</summary>
	static void Club<T>(GameObject rig, string name) where T : MonoBehaviour, new()
	{
		GameObject club = Child(rig, name);
		club.transform.localPosition = new Vector3(0, 0, 29);
		club.transform.localRotation = Quaternion.Euler(20, 0, 0);
		Script<T>(club);
		club.AddComponent<AudioSource>();
		SphereCollider head = club.AddComponent<SphereCollider>();
		head.center = new Vector3(0, -6, 0);
		head.radius = 0.5f;
		head.isTrigger = true;
	}

	static void Box(string name, Vector3 position, Vector3 size, bool trigger)
	{
		GameObject box = new GameObject(name);
		box.transform.position = position;
		BoxCollider collider = box.AddComponent<BoxCollider>();
		collider.size = size;
		collider.isTrigger = trigger;
	}

	static T Script<T>(GameObject owner) where T : MonoBehaviour, new() => (T)Script(owner, typeof(T));

	/// <summary>Adds the script and fills its public Texture, GUIStyle and AudioClip fields with placeholders.</summary>
	static MonoBehaviour Script(GameObject owner, Type type)
	{
		var script = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(owner, null);
		foreach (var field in type.GetFields())
		{
			if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name });
			if (field.FieldType == typeof(GUIStyle)) field.SetValue(script, new GUIStyle { name = field.Name });
			if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip(field.Name));
		}
		return script;
	}
}
