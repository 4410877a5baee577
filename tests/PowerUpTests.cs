/*
 * Tests each power-up type against the shared GameTest scene, where cred is the player and
 * Frames(n) advances n engine frames. AddPowerUp builds a fully wired PowerUp with a one-second
 * ability life and a three-second cooldown. The timed tests activate it, then step frames past
 * that second and check that every stat it raised is back at its starting value. The asserted
 * numbers fit a base attack of 10 that attackPlus raises by 5 per multiplier step. The same
 * pattern gives 20 at multiplier 2 and 15 at multiplier 1.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PowerUpTests : GameTest
{
    /// <summary>
    /// Gives each power-up every reference its activation touches: the cooldown text, the A button,
    /// the pop-up prefab and the particle prefab. Equal lifetimes and max lifetimes make it start a
    /// fresh one-second ability, and the prefab's Destroy is disabled so the effect stays for the
    /// frame checks.
    /// </summary>
    PowerUp AddPowerUp(PowerUp.PowerUpType type, GameObject holder, int multiplier = 1)
    {
        PowerUp powerUp = DemoScene.Create(type.ToString(), holder.transform, new Vector3(3, 3, 0)).AddComponent<PowerUp>();
        powerUp.powerUpType = type;
        powerUp.powerUpMultiplier = multiplier;
        powerUp.maxCoolDown = 3;
        powerUp.maxAbilityLifeTime = powerUp.abilityLifeTime = 1;
        powerUp.coolDownText = DemoScene.Create("CoolDownText", null, new Vector3(0, 0, 0)).AddComponent<Text>();
        powerUp.aButton = scene.aButton.GetComponent<AButton>();
        powerUp.popUpText = DemoScene.Prefab("PopUpText");
        powerUp.popUpText.AddComponent<TMPro.TextMeshPro>();
        powerUp.abilityParticleEffect = DemoScene.Prefab("SlashEffect");
        powerUp.abilityParticleEffect.AddComponent<Destroy>().enabled = false;
        return powerUp;
    }

    [Fact]
    public void AttackPlusIsUndoneExactlyAtExpiryAndShowsItsCooldown()
    {
        PowerUp powerUp = AddPowerUp(PowerUp.PowerUpType.attackPlus, scene.dPad.p1, 2);
        // One frame first, so the power-up's own setup runs before the shift key is pressed.
        Engine.RunFrame();
        Input.keysDown.Add(KeyCode.LeftShift);
        Frames(2);
        Assert.Equal(20f, cred.attackDamage);
        Assert.True(powerUp.coolDownText.gameObject.activeSelf);
        Assert.Equal("2s", powerUp.coolDownText.text);

        // 61 more frames carry the ability past its one-second life, so expiry must have run
        // exactly once and left the base 10, not a double subtraction.
        Frames(61);
        Assert.Equal(10f, cred.attackDamage);
        Assert.False(powerUp.abilityActive);
        Frames(120);
        Assert.False(powerUp.coolDownText.gameObject.activeSelf);
    }

    [Fact]
    public void HealthDefenseSpeedPlusIsUndoneExactlyAtExpiry()
    {
        AddPowerUp(PowerUp.PowerUpType.healthDefenseSpeedPlus, scene.dPad.p2);
        AButton button = scene.aButton.GetComponent<AButton>();
        // Snapshots all six stats the power-up may touch, so the loop below can prove each is
        // restored.
        float[] before = { cred.currentHealth, cred.maxHealth, cred.armor, cred.speed, button.jumpForce, cred.cappedVelocity };
        Engine.RunFrame();
        Input.keysDown.Add(KeyCode.F);
        Frames(2);
        Assert.Equal(105f, cred.maxHealth);
        Assert.Equal(before[4] + 0.4f, button.jumpForce, 4);

        Frames(61);
        float[] after = { cred.currentHealth, cred.maxHealth, cred.armor, cred.speed, button.jumpForce, cred.cappedVelocity };
        for (int i = 0; i < before.Length; i++)
        {
            // Compared to 4 decimal places, because adding and then subtracting floats can leave
            // tiny drift.
            Assert.Equal(before[i], after[i], 4);
        }
    }

    [Fact]
    public void AFireballFliesAndABombIsThrownTheWayCredFaces()
    {
        PowerUp powerUp = AddPowerUp(PowerUp.PowerUpType.fireball, scene.dPad.p1);
        PowerUp bomb = AddPowerUp(PowerUp.PowerUpType.bomb, scene.dPad.p1);
        bomb.bomb = DemoScene.Prefab("Bomb");
        bomb.bomb.AddComponent<Rigidbody2D>();
        // A 180-degree turn about y faces Cred left, so both the fireball direction and the bomb
        // throw must come out negative in x.
        cred.transform.rotation = new Quaternion(0, 180, 0, 0);
        Engine.RunFrame();
        powerUp.ActivatePowerUp();
        Projectile fireball = GameObject.Find("Fireball(Clone)").GetComponent<Projectile>();
        Assert.Equal(new Vector2(-1, 0), fireball.dir);
        Frames(30);
        // After 30 frames the fireball has moved left from the origin, proving it travels and is
        // not only aimed.
        Assert.True(fireball.transform.position.x < -0.4f);

        cred.GetComponent<Rigidbody2D>().velocity = new Vector2(-2, 0.5f);
        bomb.ActivatePowerUp();
        // The thrown bomb's velocity is Cred's (-2, 0.5) shifted by (-0.25, 1), so it inherits the
        // player's motion.
        Assert.Equal(new Vector2(-2.25f, 1.5f), GameObject.Find("Bomb(Clone)").GetComponent<Rigidbody2D>().velocity);
    }

    [Fact]
    public void SuperSlashHitsEachEnemyOnceAndIsUndone()
    {
        PowerUp slash = AddPowerUp(PowerUp.PowerUpType.superSlash, scene.dPad.p1);
        Enemy enemy = AddEnemy("Orc(Clone)", 100);
        // Only the first enemy gets a collider, yet both take damage, so the slash reaches enemies
        // whether or not they have one.
        enemy.gameObject.AddComponent<Collider2D>().radius = 0.2f;
        Enemy other = AddEnemy("Orc(Clone)", 100);
        Engine.RunFrame();
        // Marks the A button as busy, as during an attack, so the test can see that expiry frees
        // it again.
        AButton.aButtonInUse = true;
        slash.ActivatePowerUp();

        // 11 is the base attack of 10 plus 1. The same figure appears as the pop-up text, and each
        // enemy is hit once, not once per frame.
        Assert.Equal(100 - (10 + 1), enemy.currentHealth);
        Assert.Equal(100 - (10 + 1), other.currentHealth);
        Assert.Same(slash.gameObject, enemy.lastHit);
        Assert.True(enemy.stunTime > 0);
        Assert.Equal("11", GameObject.Find("PopUpText(Clone)").GetComponent<TMPro.TextMeshPro>().text);

        Frames(61);
        Assert.Equal(10f, cred.attackDamage);
        Assert.Equal(new Vector2(2, 2), cred.attackForce);
        Assert.Equal(1f, cred.stunForceTime);
        Assert.False(AButton.aButtonInUse);
    }

    [Fact]
    public void SuperSlashBreaksBlocksInRangeAtTheDropRate()
    {
        PowerUp slash = AddPowerUp(PowerUp.PowerUpType.superSlash, scene.dPad.p1);
        PowerUp mining = AddPowerUp(PowerUp.PowerUpType.miningPlus, scene.dPad.p1, 2);
        Block near = Add<Block>("Level2Green(Clone)", new Vector3(0.3f, 0, 0), 0.1f);
        Block far = Add<Block>("Level2Green(Clone)", new Vector3(0.6f, 0, 0), 0.1f);
        Engine.RunFrame();
        slash.ActivatePowerUp();
        Engine.RunFrame();
        // Unity treats a destroyed object as false, so this shows the block at 0.3 broke while the
        // one at 0.6 stayed out of range.
        Assert.False(near);
        Assert.True(far);
        Assert.Equal(1, cred.blocks["Green_Matter"]);

        Add<Block>("Level2Green(Clone)", new Vector3(-0.3f, 0, 0), 0.1f);
        mining.ActivatePowerUp();
        // The slash is still cooling down, so the cooldown is cleared to let the second activation
        // through.
        slash.cooldown = 0;
        slash.ActivatePowerUp();
        // With miningPlus at multiplier 2 active, the next broken block yields 2 matter, giving 1
        // + 2.
        Assert.Equal(1 + 2, cred.blocks["Green_Matter"]);
    }

    [Fact]
    public void TouchingAPowerUpActivatesIt()
    {
        PowerUp powerUp = AddPowerUp(PowerUp.PowerUpType.attackPlus, scene.dPad.p1);
        powerUp.gameObject.AddComponent<Collider2D>();
        powerUp.gameObject.AddComponent<PowerUpTouch>();
        Engine.RunFrame();
        // A touch that begins over the power-up's collider activates it through PowerUpTouch, with
        // no call made by the test.
        Touch(powerUp.transform.position, TouchPhase.Began);
        Assert.True(powerUp.abilityActive);
        Assert.Equal(15f, cred.attackDamage);
    }

    [Fact]
    public void TheSelectorDescribesAndEnablesTheChosenPowerUp()
    {
        PowerUpSelector selector = Add<PowerUpSelector>("PowerUpSelector", new Vector3(0, 0, 0));
        selector.powerUpDescription = DemoScene.Create("Description", null, new Vector3(0, 0, 0));
        DemoScene.Create("Preview", selector.powerUpDescription.transform, new Vector3(0, 0, 0));
        selector.powerUpDescription.SetActive(false);
        selector.descText = Add<Text>("DescText", new Vector3(0, 0, 0));
        selector.allPowerUps = DemoScene.Create("AllPowerUps", null, new Vector3(0, 0, 0));
        foreach (string name in new[] { "AttackPlus", "HealthDefenseSpeedPlus", "MiningPlus" })
        {
            GameObject option = DemoScene.Create(name, selector.allPowerUps.transform, new Vector3(0, 0, 0));
            option.SetActive(false);
            option.AddComponent<PowerUp>().powerUpMultiplier = 2;
            option.GetComponent<PowerUp>().maxAbilityLifeTime = 8;
        }
        // A zero time scale stands in for the paused game while the selector is open, so the test
        // can check that choosing resumes it.
        Time.timeScale = 0;

        selector.ShowPowerUpDescription(DemoScene.Prefab("AttackPlus"));
        Assert.True(selector.powerUpDescription.activeSelf);
        Assert.Equal("AttackPlus(Clone)", selector.powerUpDescription.transform.GetChild(0).GetChild(0).name);
        // The 10 follows from each option's multiplier of 2, and the 8 from its
        // maxAbilityLifeTime.
        Assert.Contains("<color=white>10</color> for <color=yellow>8</color> seconds", selector.descText.text);

        selector.UpdatePlayerPowerUp();
        // Only the chosen AttackPlus option at index 0 is enabled, and MiningPlus at index 2 stays
        // off.
        Assert.True(selector.allPowerUps.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(selector.allPowerUps.transform.GetChild(2).gameObject.activeSelf);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(selector.gameObject.activeSelf);

        selector.ShowPowerUpDescription(DemoScene.Prefab("Bomb"));
        // A prefab with no matching description leaves the text empty rather than keeping the last
        // one.
        Assert.Equal("", selector.descText.text);
    }
}
