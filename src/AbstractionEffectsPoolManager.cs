using UnityEngine;

/// <summary>
/// Held by BustersGameManager.effectsPool; nothing calls a member of it yet.
/// </summary>
public class AbstractionEffectsPoolManager : MonoBehaviour
{
}
