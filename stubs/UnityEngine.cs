// Stand-in for the Unity engine: only what the scripts, the example and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3 { public float x, y, z; }

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	/// <summary>
	/// position is a field here, so writing position.z changes the transform in place; in Unity it
	/// is a property that returns a copy, and such a write does not compile.
	/// </summary>
	public class Transform : Component { public Vector3 position; }

	public class AudioSource : Component
	{
		public int plays;
		public void Play() => plays++;
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class GameObject
	{
		public static readonly List<GameObject> Scene = new();
		public readonly string name;
		public readonly Transform transform;
		public bool activeSelf { get; private set; } = true;
		readonly List<Component> components = new();

		public GameObject(string name)
		{
			this.name = name;
			Scene.Add(this);
			transform = AddComponent<Transform>();
		}

		public static GameObject Find(string name) => Scene.FirstOrDefault(o => o.activeSelf && o.name == name);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public AudioSource audio => GetComponent<AudioSource>();

		public void SendMessage(string methodName)
		{
			if (components.Count(c => Call(c, methodName)) == 0)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		static bool Call(Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			method?.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			return method != null;
		}

		public static void Frame()
		{
			foreach (MonoBehaviour script in Scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(s => s.enabled).ToList())
			{
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
				Call(script, "Update");
			}
			Input.pressed = null;
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		/// <summary>
		/// deltaTime is fixed at one sixtieth of a second instead of being measured each frame as
		/// in Unity.
		/// </summary>
		public static float deltaTime = 1f / 60;
	}

	public static class Mathf
	{
		public static float SmoothDamp(float current, float target, ref float currentVelocity, float smoothTime)
		{
			// An exact step of a critically damped spring: offset(t) = (a + b t) e^(-w t).
			float w = 2f / smoothTime, t = Time.deltaTime, a = current - target, b = currentVelocity + w * a;
			float decay = (float)Math.Exp(-w * t), offset = (a + b * t) * decay;
			currentVelocity = b * decay - w * offset;
			return target + offset;
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		public static KeyCode? pressed;
		public static bool GetKeyDown(KeyCode key) => pressed == key;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class SleepTimeout { public const int NeverSleep = -1; }

	public static class Screen { public static int sleepTimeout; }

	public static class Random
	{
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new();
		public static void SetString(string key, string value) => values[key] = value;
		public static string GetString(string key) => values.GetValueOrDefault(key, "");
	}

	public static class Application
	{
		public static string loadedLevelName;
		public static bool quitRequested;
		/// <summary>
		/// LoadLevel only records the name; Unity would load that scene in place of the current
		/// objects.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;
		public static void Quit() => quitRequested = true;
	}
}

namespace UnityEngine.UI
{
	public class Text { }
}
