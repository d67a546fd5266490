/*
 * Keeps the most recently awakened instance as a static, scene-persistent singleton exposed
 * through Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class ElrilioGameManager : MonoBehaviour
{

    static ElrilioGameManager gameManager;

    private void Awake()
    {
        gameManager = this;
        DontDestroyOnLoad(this);
    }

    public static ElrilioGameManager Instance
    {
        get
        {
            return gameManager;
        }
    }
}
