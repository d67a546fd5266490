/*
 * Keeps one manager alive across scenes, reached through Instance, which holds shared game state
 * such as the current save data, room names, pause and HUD flags. It plays music and indexed sound
 * effects, with timed calls for a delayed defeat sound and an eight-second loud-sound flag.
 * Saving, the existence check and loading all pick an archive path the same way, then pass it with
 * a slot to the save data manager. It also offers nearest-hit raycast helpers in 3D and 2D that
 * reuse fixed buffers instead of allocating.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BustersGameManager : MonoBehaviour
{
	private static BustersGameManager core;
	public BustersLevelManager levelManagerCurrent;

	private BustersGameManager gameManager;
	public Elrilio3DSSaveDataManager saveDataManager;
	public SavableDataGB saveDataCurrent;
	public AudioSource audioPlayerMusic;
	private int saveSlot;
	private string location;
	private bool useExternalSaveLocation = false;

	public bool returnValueBool;

	public AbstractionEffectsPoolManager effectsPool;

	public bool loudSoundActive;
	public string nextRoom, nextRoomToLoad;
	public int stageCurrent, enemiesKOd;

	public BustersGameplayHUD hudManager;
	public AudioSource[] soundEffects;
	public bool paused, playerDefeated, hideHUD;

	public int newDefeats=0;
	void Start()
	{
	}

	void Awake()
	{
		// Instance returns whichever object ran Awake last. DontDestroyOnLoad keeps it alive
		// across scene loads. Every save, check and load method needs the save data manager
		// created here.
		core = this;
		DontDestroyOnLoad ( this );
		
		saveDataManager = new Elrilio3DSSaveDataManager();
	}

	public static BustersGameManager Instance { get { return core; } }

	public void PlaySound(int inSound)
	{
		// Indices at or beyond the array length are ignored. Stop before Play makes a clip that is
		// already playing start again from the beginning.
		if (inSound < soundEffects.Length)
		{
			soundEffects[inSound].Stop();
			soundEffects[inSound].Play();
		}
	}

	public void PlayDefeatSoundStart()
	{
		// Cancelling first means calls made within 0.75 s of each other give one defeat sound,
		// 0.75 s after the last call.
		CancelInvoke("PlayDefeatSound");
		Invoke("PlayDefeatSound", 0.75f);
	}
	public void PlayDefeatSound()
	{
		PlaySound(3);
	}

	public void ActivateLoudSound()
	{
		loudSoundActive = true;
		PlaySound(1);
		// loudSoundActive stays true until 8 s after the most recent call, because each call
		// cancels the pending reset.
		CancelInvoke("DeactivateLoudSound");
		Invoke("DeactivateLoudSound", 8.0f);
	}

	void DeactivateLoudSound()
	{
		loudSoundActive = false;
	}

	void Update()
	{


	}

	public void PlayNewMusic(AudioClip inClip, bool inLoop)
	{
		audioPlayerMusic.Stop();
		audioPlayerMusic.clip = inClip;
		audioPlayerMusic.loop = inLoop;
		audioPlayerMusic.Play();
	}

	public void SaveGameData(int inSaveSlot)
	{
		if (gameManager == null)
		{
			gameManager = this;
		}
		saveSlot = inSaveSlot;
		location = saveDataManager.saveDataArchive;
		if (useExternalSaveLocation == true)
		{
			location = saveDataManager.extSaveDataArchive;
		}

		if (saveDataManager == null)
		{
			return;
		}
		location = saveDataManager.saveDataArchive;
		if (useExternalSaveLocation == true)
		{
			location = saveDataManager.extSaveDataArchive;
		}
		saveDataManager.SaveGameData(location, saveSlot, saveDataCurrent);

		System.GC.Collect();
	}

	public bool GetSaveFileExists(int inSlot)
	{
		returnValueBool = false;
		location = saveDataManager.saveDataArchive;
		if (useExternalSaveLocation == true)
		{
			location = saveDataManager.extSaveDataArchive;
		}
		// The result is also left in returnValueBool.
		returnValueBool = saveDataManager.GetSaveFilesExist(location, inSlot);
		return returnValueBool;
	}

	public void LoadGameData(int inSaveSlot)
	{
		if (gameManager == null)
		{
			gameManager = this;
		}
		saveSlot = inSaveSlot;
		location = saveDataManager.saveDataArchive;
		if (useExternalSaveLocation == true)
		{
			location = saveDataManager.extSaveDataArchive;
		}
		// Replaces saveDataCurrent with the object returned for this slot. SaveGameData later
		// writes this same object back.
		saveDataCurrent = saveDataManager.GetSavableGameData(location, inSaveSlot);
	}

	public Vector3 vector3Zero = Vector3.zero;
	public Quaternion quaternionZero = new Quaternion(0.0f, 0.0f, 0.0f, 0.0f);

	private RaycastHit nullRaycastHit;
	public RaycastHit GetNearestRaycastHitOptimized(Vector3 inStartPosition, Vector3 inDirection, float inDistance, LayerMask inLayerMask)
	{
		closestRaycasthitID = 0;
		closestRaycastDistance = 99999;
		// Hits go into a shared 10-entry buffer, so at most 10 are considered. The loop picks the
		// smallest distance rather than trusting buffer order, so distances 4.2, 1.5 and 3.0 give
		// index 1.
		raycastHits = Physics.RaycastNonAlloc(inStartPosition, inDirection, raycastResults, inDistance, inLayerMask);
		if (raycastHits > 0)
		{
			for (i = 0; i < raycastHits; i++)
			{

				if (i < raycastResults.Length)
				{
					if (raycastResults[i].distance < closestRaycastDistance)
					{
						closestRaycastDistance = raycastResults[i].distance;
						closestRaycasthitID = i;
					}
				}
			}
		}
		else
		{
			// With no hits the default RaycastHit is returned, and its collider is null.
			return nullRaycastHit;
		}
		return raycastResults[closestRaycasthitID];
	}


	private RaycastHit2D nullRaycastHit2D;
	public LayerMask defaultFirearmLayerMask;
	public RaycastHit2D GetNearestRaycastHitOptimized2D(Vector3 inStartPosition, Vector3 inDirection, float inDistance, LayerMask inLayerMask, Color color, bool drawGizmo = false)
	{
		closestRaycasthitID = 0;
		closestRaycastDistance = 99999;
		// This is the same nearest-hit search as the 3D version, using its own 10-entry 2D buffer.
		// With no hits it returns a default RaycastHit2D.
		raycastHits = Physics2D.RaycastNonAlloc(inStartPosition, inDirection, raycastResults2D, inDistance, inLayerMask);
		if (raycastHits > 0)
		{
			for (i = 0; i < raycastHits; i++)
			{

				if (i < raycastResults2D.Length)
				{
					if (raycastResults2D[i].distance < closestRaycastDistance)
					{
						closestRaycastDistance = raycastResults2D[i].distance;
						closestRaycasthitID = i;
					}
				}
			}
		}
		else
		{
			return nullRaycastHit2D;
		}

		return raycastResults2D[closestRaycasthitID];
	}

	/// <summary>
	/// These scratch fields are shared by both raycast methods, and each call overwrites them.
	/// </summary>
	private int closestRaycasthitID, raycastHits;
	private RaycastHit[] raycastResults = new RaycastHit[10];
	private RaycastHit2D[] raycastResults2D = new RaycastHit2D[10];
	private float closestRaycastDistance;

	private int i;

	private Vector3 bufferedPosition;
	private float returnFloat, bufferedX, bufferedY;

	public float Vector3Distance(Vector3 pos1, Vector3 pos2)
	{

		// Only x and y are used, so z is ignored: (0,0,5) and (3,4,0) give 5.
		bufferedX = Mathf.Abs(pos1.x - pos2.x);
		bufferedY = Mathf.Abs(pos1.y - pos2.y);
		return Mathf.Sqrt((bufferedX * bufferedX)  + (bufferedY * bufferedY));
	}

}
