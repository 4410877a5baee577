using System.IO;
using UnityEngine;

/// <summary>
/// Child 2 holds the hit sound.
/// </summary>
public class GameController : MonoBehaviour
{
    public static GameController control;

    void Awake()
    {
        control = this;
    }

    public void DeleteSurvivalSave()
    {
        File.Delete(Path.Combine(Application.persistentDataPath, "survival.save"));
    }
}
