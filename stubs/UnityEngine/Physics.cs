// Stand-in for the Unity engine's physics queries, which are not rebuilt here: every collider is a
// sphere (3D) or circle (2D) of its radius about its object's position.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Behaviour
	{
		public float radius = 0.5f;
	}

	public class Collider2D : Behaviour
	{
		public float radius = 0.5f;
	}

	public struct RaycastHit
	{
		public float distance { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public struct RaycastHit2D
	{
		public float distance { get; internal set; }
		public Collider2D collider { get; internal set; }
	}

	public static class Physics
	{
		/// <summary>
		/// Fills results with the hits, in no set order, and returns how many there are.
		/// </summary>
		public static int RaycastNonAlloc(Vector3 origin, Vector3 direction, RaycastHit[] results, float maxDistance, int layerMask)
		{
			int count = 0;
			foreach (KeyValuePair<Collider, float> hit in Cast<Collider>(origin, direction, maxDistance, layerMask, collider => collider.radius, false))
			{
				if (count < results.Length)
				{
					results[count++] = new RaycastHit { distance = hit.Value, collider = hit.Key };
				}
			}
			return count;
		}

		/// <summary>
		/// The enabled colliders on active objects of the mask's layers that the ray meets within
		/// the distance, each with the distance to where it is met; flat leaves depth (z) out.
		/// </summary>
		internal static IEnumerable<KeyValuePair<T, float>> Cast<T>(Vector3 origin, Vector3 direction, float maxDistance, int layerMask, System.Func<T, float> radius, bool flat) where T : Behaviour
		{
			Vector3 unit = direction * (1f / direction.magnitude);
			foreach (GameObject gameObject in EngineHost.objects.ToArray())
			{
				T collider = gameObject.GetComponent<T>();
				if (collider == null || !collider.enabled || !gameObject.activeInHierarchy || (layerMask & (1 << gameObject.layer)) == 0)
				{
					continue;
				}
				Vector3 toCenter = gameObject.transform.position - origin;
				if (flat)
				{
					toCenter.z = 0f;
				}
				float along = Vector3.Dot(toCenter, unit);
				float squaredMiss = Vector3.Dot(toCenter, toCenter) - along * along;
				float squaredRadius = radius(collider) * radius(collider);
				if (squaredMiss > squaredRadius)
				{
					continue;
				}
				float distance = along - Mathf.Sqrt(squaredRadius - squaredMiss);
				if (distance < 0f)
				{
					distance = 0f;
				}
				if (along + Mathf.Sqrt(squaredRadius - squaredMiss) >= 0f && distance <= maxDistance)
				{
					yield return new KeyValuePair<T, float>(collider, distance);
				}
			}
		}
	}

	public static class Physics2D
	{
		public static int RaycastNonAlloc(Vector2 origin, Vector2 direction, RaycastHit2D[] results, float distance, int layerMask)
		{
			int count = 0;
			foreach (KeyValuePair<Collider2D, float> hit in Physics.Cast<Collider2D>(origin, direction, distance, layerMask, collider => collider.radius, true))
			{
				if (count < results.Length)
				{
					results[count++] = new RaycastHit2D { distance = hit.Value, collider = hit.Key };
				}
			}
			return count;
		}
	}
}
