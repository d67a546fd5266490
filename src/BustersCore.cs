using UnityEngine;

/// <summary>
/// Persistent singleton across scenes.
/// </summary>
public class BustersCore : MonoBehaviour
{
	private static BustersCore core;

	public static BustersCore Instance
	{
		get
		{
			return core;
		}
	}

	// Use this for initialization
	void Awake()
	{
		// Each new instance replaces the stored one; earlier copies are not destroyed.
		core = this;
		DontDestroyOnLoad(this);
	}

	// Update is called once per frame
	void Update()
	{

	}
}
