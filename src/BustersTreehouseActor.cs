using UnityEngine;

/// <summary>
/// Holds the animator and sprite for one playable character in the treehouse scene.
/// </summary>
public class BustersTreehouseActor : MonoBehaviour
{
	public Animator actorAnimator;
	public SpriteRenderer spriteRendererActor;

	// Use this for initialization
	void Start()
	{
		
	}

	// Update is called once per frame
	void Update()
	{
		
	}
}
