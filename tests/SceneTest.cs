using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one world, so the tests play their scenes one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays scenes as the engine would: objects are made inactive, their fields wired, then
/// activated; saves go to a temporary folder.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "game-tests-" + Guid.NewGuid());

	protected SceneTest()
	{
		EngineHost.Reset();
	}

	public void Dispose()
	{
		EngineHost.Reset();
		if (Directory.Exists(saveFolder))
		{
			Directory.Delete(saveFolder, true);
		}
	}

	protected static T Make<T>() where T : Component
	{
		GameObject gameObject = new GameObject(typeof(T).Name);
		gameObject.SetActive(false);
		return gameObject.AddComponent<T>();
	}

	/// <summary>
	/// Gives every unset public GameObject field, and every unset field of an engine or Corgi
	/// component, an active object of its own, as a scene holds one for each.
	/// </summary>
	protected static T Wire<T>(T component) where T : Component
	{
		foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (field.GetValue(component) != null)
			{
				continue;
			}
			if (field.FieldType == typeof(GameObject))
			{
				field.SetValue(component, new GameObject(field.Name));
			}
			else if (typeof(Component).IsAssignableFrom(field.FieldType) && field.FieldType.Assembly == typeof(GameObject).Assembly)
			{
				GameObject holder = new GameObject(field.Name);
				field.SetValue(component, field.FieldType == typeof(Transform) ? holder.transform : holder.GetType().GetMethod("AddComponent").MakeGenericMethod(field.FieldType).Invoke(holder, null));
			}
		}
		return component;
	}

	protected static T Activate<T>(T component) where T : Component
	{
		component.gameObject.SetActive(true);
		return component;
	}

	/// <summary>
	/// The persistent manager as the Initialize scene holds it, with music and four sounds.
	/// </summary>
	protected BustersGameManager MakeGameManager()
	{
		BustersGameManager gameManager = Make<BustersGameManager>();
		gameManager.audioPlayerMusic = gameManager.gameObject.AddComponent<AudioSource>();
		gameManager.soundEffects = new AudioSource[4];
		for (int i = 0; i < gameManager.soundEffects.Length; i++)
		{
			gameManager.soundEffects[i] = gameManager.gameObject.AddComponent<AudioSource>();
		}
		Activate(gameManager);
		gameManager.saveDataManager.saveDataArchive = saveFolder;
		return gameManager;
	}
}
