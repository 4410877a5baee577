/*
 * Runs Cred's melee attacks against enemies built by the shared test base, one frame or a batch of
 * frames at a time, and checks the results. The checks cover damage, stun, knockback, sound, blood
 * splash and pop-up, the attack cooldown, the touch A button, and kill counting for achievements
 * and the current quest. Each test starts an attack by setting AButton.aButtonInUse or by touching
 * the button, and resets cred.attackSpeed to -1 before each hit it expects.
 */
using UnityEngine;
using Xunit;

public class CombatTests : GameTest
{
    [Fact]
    public void AHitDamagesStunsKnocksBackAndShowsAPopUpForASecond()
    {
        Enemy enemy = AddEnemy("Zombie(Clone)", 100);
        // With attackSpeed at -1 the next frame lands a hit; the cooldown test shows that later
        // hits then wait between 55 and 65 frames, roughly a second at the default 1/60 s frame.
        cred.attackSpeed = -1;
        AButton.aButtonInUse = true;
        Engine.RunFrame();

        // One hit takes 10 health, so 100 becomes 90, and the pop-up reads "-10".
        Assert.Equal(90f, enemy.currentHealth);
        Assert.True(enemy.stunTime > 0);
        Assert.True(scene.hitSound.GetComponent<AudioSource>().isPlaying);
        Assert.True(Vector2.Distance(cred.attackForce, enemy.GetComponent<Rigidbody2D>().velocity) < 0.001f);
        Assert.NotNull(GameObject.Find("BloodSplash(Clone)"));
        Transform popUp = enemy.transform.GetChild(0);
        Assert.Equal("-10", popUp.GetComponent<TMPro.TextMeshPro>().text);

        // After 30 frames the pop-up has risen more than 0.1 above the enemy; after 65 frames in
        // all (just over a second) it has been destroyed, so it tests false.
        Frames(30);
        Assert.True(popUp.position.y > enemy.transform.position.y + 0.1f);
        Frames(35);
        Assert.False(popUp);
    }

    [Fact]
    public void FacingLeftKnocksBackToTheLeft()
    {
        Enemy enemy = AddEnemy("Zombie(Clone)", 100);
        cred.attackSpeed = -1;
        cred.transform.rotation = new Quaternion(0, 180, 0, 0);
        AButton.aButtonInUse = true;
        Engine.RunFrame();
        Assert.True(Vector2.Distance(new Vector2(-cred.attackForce.x, cred.attackForce.y), enemy.GetComponent<Rigidbody2D>().velocity) < 0.001f);
    }

    [Fact]
    public void HitsWaitForTheAttackCooldown()
    {
        Enemy enemy = AddEnemy("Orc(Clone)", 100, 1000000);
        cred.attackSpeed = -1;
        AButton.aButtonInUse = true;
        // 55 frames hold only the first hit (90); 10 more frames allow a second (80), which places
        // the cooldown between 55 and 65 frames.
        Frames(55);
        Assert.Equal(90f, enemy.currentHealth);
        Frames(10);
        Assert.Equal(80f, enemy.currentHealth);
    }

    [Fact]
    public void TheAButtonTouchLetsHitsLand()
    {
        Enemy enemy = AddEnemy("Orc(Clone)", 100, 1000000);
        cred.attackSpeed = -1;
        Touch(scene.aButton.transform.position, TouchPhase.Began);
        Touch(scene.aButton.transform.position, TouchPhase.Stationary);
        // Began then Stationary on the button lands one hit; Ended clears aButtonInUse, so even
        // with the cooldown reset no second hit follows.
        Assert.Equal(90f, enemy.currentHealth);

        Touch(scene.aButton.transform.position, TouchPhase.Ended);
        cred.attackSpeed = -1;
        Engine.RunFrame();
        Assert.False(AButton.aButtonInUse);
        Assert.Equal(90f, enemy.currentHealth);
    }

    [Fact]
    public void KillsCountForAchievementsAndTheQuestWhichPaysAndRenews()
    {
        QuestInfo quest = cred.currentQuest;
        quest.quest = QuestInfo.Quests.KillAllZombies;
        quest.difficultyLevel = 2;
        quest.itemToEarn = "Green_Matter";
        quest.amountOfitemToEarn = 50;
        AButton.aButtonInUse = true;

        cred.attackSpeed = -1;
        // An enemy with 10 health dies from a single 10-point hit, and three frames are enough for
        // the kill to register.
        AddEnemy("Zombie(Clone)", 10);
        Frames(3);
        // Kill counts are keyed by the enemy's name without the "(Clone)" suffix.
        Assert.Equal(1, AchievementSystem.achieve.enemiesKilled["Zombie"]);
        Assert.Equal(1, quest.monstersKilled);
        Assert.Contains("1/2", quest.questText.text);

        cred.attackSpeed = -1;
        AddEnemy("Orc(Clone)", 10);
        Frames(3);
        Assert.Equal(1, AchievementSystem.achieve.enemiesKilled["Orc"]);
        // The orc kill is counted for achievements but not for the zombie quest, which stays at 1
        // of 2.
        Assert.Equal(1, quest.monstersKilled);

        cred.attackSpeed = -1;
        AddEnemy("Zombie(Clone)", 10);
        Frames(3);
        Assert.Equal(2, AchievementSystem.achieve.enemiesKilled["Zombie"]);
        // The second zombie completes the difficulty-2 quest: it pays the 50 Green_Matter and
        // replaces the quest with a new, available one at zero kills.
        Assert.Equal(50, cred.blocks["Green_Matter"]);
        Assert.NotSame(quest, cred.currentQuest);
        Assert.True(cred.currentQuest.questAvailable);
        Assert.Equal(0, cred.currentQuest.monstersKilled);
    }
}
