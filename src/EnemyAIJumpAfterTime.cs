using UnityEngine;

public class EnemyAIJumpAfterTime : MonoBehaviour
{
    public MoreMountains.CorgiEngine.CharacterJump characterJump;
    public float repeatTime = 7;
	// Use this for initialization
	void Start () {
        // The first jump comes after repeatTime seconds. PerformJump is invoked by name, so
        // renaming it stops the jumps.
        InvokeRepeating("PerformJump", repeatTime, repeatTime);
	}

    private void PerformJump()
    {
        if (characterJump != null)
        {
            characterJump.JumpStart();
        }
    }

    // Update is called once per frame
    void Update () {
		
	}
}
