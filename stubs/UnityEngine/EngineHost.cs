// Stand-in for the Unity engine's player loop, which is not rebuilt here. A host (a test or the
// example) plays the scene: it builds the objects, then calls RunFrame as the engine would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal class Invocation
		{
			public MonoBehaviour target;
			public string methodName;
			public double due;
			public float repeatRate;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Invocation> invocations = new List<Invocation>();
		internal static double gameTime;
		internal static string sceneToLoad;

		/// <summary>
		/// One frame of the given real seconds: Start where due, Update, the Invokes come due,
		/// LateUpdate, then a scene load asked for during the frame.
		/// </summary>
		public static void RunFrame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			gameTime += Time.deltaTime;

			ForEachRunningScript(script =>
			{
				if (!script.started)
				{
					script.started = true;
					SendMessage(script, "Start");
				}
			});
			ForEachRunningScript(script =>
			{
				if (script.started)
				{
					SendMessage(script, "Update");
				}
			});
			foreach (Invocation invocation in invocations.Where(pending => pending.due <= gameTime).OrderBy(pending => pending.due).ToList())
			{
				if (!invocations.Contains(invocation))
				{
					continue;
				}
				if (invocation.repeatRate > 0f)
				{
					invocation.due += invocation.repeatRate;
				}
				else
				{
					invocations.Remove(invocation);
				}
				SendMessage(invocation.target, invocation.methodName);
			}
			ForEachRunningScript(script =>
			{
				if (script.started)
				{
					SendMessage(script, "LateUpdate");
				}
			});

			Input.EndFrame();
			if (sceneToLoad != null)
			{
				LoadScene();
			}
		}

		/// <summary>
		/// Runs frames of the given step until the given seconds have passed.
		/// </summary>
		public static void RunSeconds(float seconds, float step = 0.05f)
		{
			for (float passed = 0f; passed < seconds - 0.0001f; passed += step)
			{
				RunFrame(step);
			}
		}

		/// <summary>
		/// Destroys every object and clears time, input, scene and listeners, as a new start of
		/// the player would.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				Destroy(gameObject);
			}
			invocations.Clear();
			gameTime = 0;
			sceneToLoad = null;
			Time.timeScale = 1f;
			Time.deltaTime = 0f;
			Input.Clear();
			SceneManager.Clear();
		}

		static void ForEachRunningScript(Action<MonoBehaviour> action)
		{
			foreach (GameObject gameObject in objects.ToArray())
			{
				foreach (Component component in gameObject.components.ToArray())
				{
					if (component is MonoBehaviour script && !script.destroyed && script.enabled && gameObject.activeInHierarchy)
					{
						action(script);
					}
				}
			}
		}

		static void LoadScene()
		{
			string sceneName = sceneToLoad;
			sceneToLoad = null;
			foreach (GameObject gameObject in objects.ToArray())
			{
				if (!gameObject.transform.root.gameObject.keptOnLoad)
				{
					Destroy(gameObject);
				}
			}
			SceneManager.Load(sceneName);
		}

		static void Destroy(GameObject gameObject)
		{
			objects.Remove(gameObject);
			gameObject.destroyed = true;
			foreach (Component component in gameObject.components)
			{
				component.destroyed = true;
				if (component.awoken)
				{
					SendMessage(component, "OnDestroy");
				}
			}
			invocations.RemoveAll(invocation => ReferenceEquals(invocation.target.gameObject, gameObject));
		}

		internal static void Schedule(MonoBehaviour target, string methodName, float time, float repeatRate)
		{
			invocations.Add(new Invocation { target = target, methodName = methodName, due = gameTime + time, repeatRate = repeatRate });
		}

		/// <summary>
		/// Calls a message method by name, private ones too; an exception it throws comes out as
		/// itself.
		/// </summary>
		internal static void SendMessage(Component target, string methodName)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				method?.Invoke(target, null);
			}
			catch (TargetInvocationException exception)
			{
				ExceptionDispatchInfo.Capture(exception.InnerException).Throw();
			}
		}
	}

	public static class Time
	{
		/// <summary>
		/// The seconds of the current frame, times timeScale.
		/// </summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public enum KeyCode
	{
		JoystickButton0, JoystickButton1, JoystickButton2, JoystickButton3, JoystickButton4, JoystickButton5,
		JoystickButton6, JoystickButton7, JoystickButton8, JoystickButton9, JoystickButton10, JoystickButton11
	}

	/// <summary>
	/// The host presses and releases keys and sets axes between frames; a press or release shows
	/// in GetKeyDown or GetKeyUp for the next frame only.
	/// </summary>
	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>();
		static readonly HashSet<string> pressed = new HashSet<string>();
		static readonly HashSet<string> released = new HashSet<string>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName)
		{
			return axes.TryGetValue(axisName, out float value) ? value : 0f;
		}

		public static bool GetKey(string name) { return held.Contains(name); }
		public static bool GetKeyDown(string name) { return pressed.Contains(name); }
		public static bool GetKeyUp(string name) { return released.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(key.ToString()); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(key.ToString()); }
		public static bool GetKeyUp(KeyCode key) { return GetKeyUp(key.ToString()); }

		public static void PressKey(string name)
		{
			if (held.Add(name))
			{
				pressed.Add(name);
			}
		}

		public static void ReleaseKey(string name)
		{
			if (held.Remove(name))
			{
				released.Add(name);
			}
		}

		public static void PressKey(KeyCode key) { PressKey(key.ToString()); }
		public static void ReleaseKey(KeyCode key) { ReleaseKey(key.ToString()); }

		public static void SetAxis(string axisName, float value)
		{
			axes[axisName] = value;
		}

		internal static void EndFrame()
		{
			pressed.Clear();
			released.Clear();
		}

		internal static void Clear()
		{
			EndFrame();
			held.Clear();
			axes.Clear();
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// A whole number from min up to, but not including, max.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Resources
	{
		public static void UnloadUnusedAssets()
		{
		}
	}
}
