// Stand-in for the Corgi platformer classes that the game's scripts call, which can't be had
// here: plain values and effects that a host can see, with no platformer physics behind them.
using UnityEngine;

namespace MoreMountains.CorgiEngine
{
	public class Health : MonoBehaviour
	{
		public int CurrentHealth;
		public int MaximumHealth = 10;

		/// <summary>
		/// Raises the current health by the given points, up to the maximum.
		/// </summary>
		public void PerformHeal(int health)
		{
			CurrentHealth = System.Math.Min(CurrentHealth + health, MaximumHealth);
		}
	}

	public class CorgiControllerParameters
	{
		public float Gravity = -30f;
	}

	public class CorgiControllerState
	{
		public bool IsFalling;
	}

	public class CorgiController : MonoBehaviour
	{
		public CorgiControllerParameters Parameters = new CorgiControllerParameters();
		public CorgiControllerState State = new CorgiControllerState();
		public Transform specialItemSpawnPosition;
		public bool isHeavy;

		/// <summary>
		/// Heavy for the given seconds of game time; a new call restarts the time.
		/// </summary>
		public void StartHeavy(float duration)
		{
			isHeavy = true;
			CancelInvoke("StopHeavy");
			Invoke("StopHeavy", duration);
		}

		void StopHeavy()
		{
			isHeavy = false;
		}
	}

	public class CharacterJump : MonoBehaviour
	{
		public int jumpsStarted;

		public void JumpStart()
		{
			jumpsStarted++;
		}
	}
}
