using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine and builds, in code, the objects a scene would hold.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset();
		carSelection.carIndex = 0;
	}

	protected static GameObject Obj(string name, string tag = null)
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tag = tag;
		return go;
	}

	protected static T Add<T>(string name, string tag = null) where T : Component, new()
	{
		return Obj(name, tag).AddComponent<T>();
	}

	protected static GameObject Prefab(string name, string tag = null)
	{
		GameObject prefab = Engine.Prefab(name);
		if (tag != null) prefab.tag = tag;
		return prefab;
	}

	protected static void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += 0.05f) Engine.Step(0.05f);
	}

	/// <summary>The host's part of a physics trigger: other's collider enters (or leaves) target.</summary>
	protected static void Trigger(GameObject target, GameObject other, string message = "OnTriggerEnter")
	{
		target.SendMessage(message, other.GetComponent<Collider>() ?? other.AddComponent<BoxCollider>());
	}

	protected static GameObject[] Corners()
	{
		return Enumerable.Range(1, 4).Select(i => Obj("corner" + i, "park" + i)).ToArray();
	}

	protected static void Park(GameObject car, GameObject[] corners)
	{
		foreach (GameObject corner in corners) Trigger(car, corner);
	}

	/// <summary>The objects every mission looks up by name or tag, and one spawn point with the given tag.</summary>
	protected static void MissionScene(string spawnTag)
	{
		Obj("gameovermenu");
		Obj("checkmsg", "checkmsg");
		Obj("distance");
		Obj("touchmanager", "touchmanager");
		Obj("progressbar");
		Obj("spawn", spawnTag).transform.position = new Vector3(10, 0, 0);
	}

	protected static Text[] Texts(int count)
	{
		return Enumerable.Range(0, count).Select(i => Add<Text>("text" + i)).ToArray();
	}

	protected static int Money { get { return PlayerPrefs.GetInt("para"); } }
	protected static int Score { get { return PlayerPrefs.GetInt("puan"); } }
}
