using UnityEngine;

public class GameManager : MonoBehaviour
{
    // Spawned loot is put under this object.
    public static GameObject blockCleaner;
    public int currentLevel = 1;

    void Awake()
    {
        blockCleaner = gameObject;
    }
}
