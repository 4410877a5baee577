/*
 * Counts kills per enemy kind in a dictionary, reached through the static instance that Awake
 * sets; EnemiesKilled adds to a kind's count, and a kind not yet seen starts from zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievementSystem : MonoBehaviour
{
    public static AchievementSystem achieve;
    // Kills by enemy kind, e.g. "Zombie".
    public Dictionary<string, int> enemiesKilled = new Dictionary<string, int>();

    void Awake()
    {
        achieve = this;
    }

    public void EnemiesKilled(string enemy, int amount)
    {
        enemiesKilled.TryGetValue(enemy, out int killed);
        enemiesKilled[enemy] = killed + amount;
    }
}
