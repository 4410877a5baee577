using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A kill quest. Each new QuestInfo starts the next one, with a random target, length and reward.
/// </summary>
public class QuestInfo
{
    public enum Quests
    {
        KillAllZombies,
        KillAllOrcs
    }

    public Quests quest;
    public int difficultyLevel;
    public string itemToEarn;
    public int amountOfitemToEarn;
    public int monstersKilled;
    public bool questAvailable;
    public Text questText;

    string[] rewards = { "Grey_Matter", "Green_Matter", "Yellow_Matter", "Orange_Matter", "Red_Matter", "Dragon_Matter", "Diamond_Matter", "White_Matter", "Black_Matter", "Rainbow_Matter" };

    public QuestInfo()
    {
        quest = (Quests)Random.Range(0, 2);
        difficultyLevel = Random.Range(3, 11);
        itemToEarn = rewards[Random.Range(0, rewards.Length)];
        amountOfitemToEarn = difficultyLevel * 10;
        monstersKilled = 0;
        questAvailable = true;
        // The quest label; a scene without one, such as the shop, leaves it unset.
        GameObject label = GameObject.Find("QuestText");
        if (label)
        {
            questText = label.GetComponent<Text>();
        }
    }
}
