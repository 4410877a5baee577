using System.IO;
using UnityEngine;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void TheSceneStartsWithSeededCountersAndFullHealth()
    {
        Engine.RunFrame();

        foreach (string colour in DemoScene.colours)
        {
            Assert.Equal(0, cred.blocks[colour + "_Matter"]);
        }
        Assert.Equal(10000, cred.blocks["Rainbow_Matter"]);
        Assert.Equal("100/100", cred.currentAndMaxHealth.text);
        Assert.Equal(1f, cred.healthBar.transform.localScale.x);

        cred.addCash = true;
        Player rich = Object.Instantiate(cred, new Vector3(0, 0, 0), Quaternion.identity);
        Assert.Equal(10000, rich.blocks["Dragon_Matter"]);
        Assert.Equal(100000, rich.blocks["Black_Matter"]);
        Assert.Equal(10000, rich.blocks["Rainbow_Matter"]);
    }

    [Fact]
    public void TheArrowKeysWalkUpToTheCapTurnCredAndHeSlowsOnRelease()
    {
        Rigidbody2D body = cred.GetComponent<Rigidbody2D>();
        Input.axes["Horizontal"] = 1;
        Frames(60);
        // One second of full right input brings the speed to between 95% and 100% of
        // cappedVelocity, so it is capped, not exceeded.
        Assert.InRange(body.velocity.x, 0.95f * cred.cappedVelocity, cred.cappedVelocity);
        Assert.True(cred.anim.GetBool("Walking"));

        Input.axes["Horizontal"] = -1;
        Frames(60);
        Assert.InRange(body.velocity.x, -cred.cappedVelocity, -0.95f * cred.cappedVelocity);
        // Walking left turns Cred to a y angle of exactly 180.
        Assert.Equal(180f, cred.transform.localEulerAngles.y);

        Input.axes["Horizontal"] = 0;
        Engine.RunFrame();
        Assert.False(cred.anim.GetBool("Walking"));
        Frames(59);
        // After release, Walking is off within one frame, and 60 frames later the leftward speed
        // has fallen to at most half the cap without turning rightward.
        Assert.InRange(body.velocity.x, -0.5f * cred.cappedVelocity, 0);
    }

    [Fact]
    public void UpJumpsOnlyFromTheGroundCredLandsAndDownIsHeld()
    {
        Rigidbody2D body = cred.GetComponent<Rigidbody2D>();
        Input.axes["Vertical"] = 1;
        Engine.RunFrame();
        Assert.True(body.velocity.y > 0);

        Input.axes["Vertical"] = 0;
        Frames(5);
        Assert.True(cred.transform.position.y > 0.05f);
        float rising = body.velocity.y;
        Input.axes["Vertical"] = 1;
        Engine.RunFrame();
        // Pressing up again in mid-air adds no lift: after one more frame the upward speed is
        // lower than it was, so a jump only starts from the ground.
        Assert.True(body.velocity.y < rising);

        Input.axes["Vertical"] = 0;
        Frames(30);
        // 36 frames after the jump Cred is back within 0.01 of y = 0, and up then jumps again.
        Assert.InRange(cred.transform.position.y, -0.01f, 0.01f);
        Input.axes["Vertical"] = 1;
        Engine.RunFrame();
        Assert.True(body.velocity.y > 0);

        Input.axes["Vertical"] = -1;
        Engine.RunFrame();
        Assert.True(scene.dPad.downArrowPressed);
        Input.axes["Vertical"] = 0;
        Engine.RunFrame();
        Assert.False(scene.dPad.downArrowPressed);
    }

    [Fact]
    public void FiringWaitsForTheCooldown()
    {
        Frames(20);
        cred.FireProjectile(new Vector2(1, 0));
        // Firing sets the cooldown to 0.25 s.
        Assert.Equal(0.25f, cred.projectileTimer);

        Frames(5);
        float left = cred.projectileTimer;
        cred.FireProjectile(new Vector2(1, 0));
        // Only about 0.08 s has passed, so the second shot is refused and the timer is left as it
        // was.
        Assert.Equal(left, cred.projectileTimer);
    }

    [Fact]
    public void TheTouchPadWalksJumpsAndStops()
    {
        Vector3 pad = scene.dPad.transform.position;
        // Touches 0.5 to the right of, below or above the pad's centre act as right, down and up.
        Touch(pad + new Vector3(0.5f, 0, 0), TouchPhase.Began);
        Touch(pad + new Vector3(0.5f, 0, 0), TouchPhase.Stationary);
        Assert.True(cred.GetComponent<Rigidbody2D>().velocity.x > 0);
        Assert.True(cred.anim.GetBool("Walking"));

        Touch(pad + new Vector3(0.5f, 0, 0), TouchPhase.Ended);
        Assert.False(cred.anim.GetBool("Walking"));

        // Down on the pad opens the chest Cred stands on.
        Chest chest = Add<Chest>("Chest", cred.transform.position, 0.1f);
        chest.GetComponent<Collider2D>().isTrigger = true;
        chest.loot = new[] { DemoScene.Prefab("Gem") };
        chest.loot[0].AddComponent<ItemDrop>().lootValue = 30;
        chest.loot[0].AddComponent<Rigidbody2D>();
        Touch(pad + new Vector3(0, -0.5f, 0), TouchPhase.Began);
        Touch(pad + new Vector3(0, -0.5f, 0), TouchPhase.Stationary);
        Assert.True(chest.lootSpawning);
        Touch(pad + new Vector3(0, -0.5f, 0), TouchPhase.Ended);

        Touch(pad + new Vector3(0, 0.5f, 0), TouchPhase.Began);
        // An up touch jumps on Began alone, without waiting for a Stationary frame.
        Assert.True(cred.GetComponent<Rigidbody2D>().velocity.y > 0);
        Assert.True(scene.dPad.upArrowPressed);
    }

    [Fact]
    public void HealthRegeneratesIsFlooredAtZeroAndShowsOnTheBar()
    {
        cred.SetHealth(-25);
        Engine.RunFrame();
        // SetHealth adds its argument, so -25 leaves 75 of 100, and the bar's x scale is 75/100 =
        // 0.75.
        Assert.Equal("75/100", cred.currentAndMaxHealth.text);
        Assert.Equal(0.75f, cred.healthBar.transform.localScale.x);

        Frames(61);
        // About a second later one point has regenerated, taking 75 to 76.
        Assert.Equal(76f, cred.currentHealth);

        cred.SetHealth(-500);
        // -500 would take 75 to -425, but health stops at 0.
        Assert.Equal(0f, cred.currentHealth);
    }

    [Fact]
    public void GameOverWithNoLivesDeletesTheSurvivalSaveAndStopsTime()
    {
        string save = Path.Combine(Application.persistentDataPath, "survival.save");
        File.WriteAllText(save, "level 3");
        cred.lives = 1;
        cred.SetHealth(-100);
        // The first death with one life shows the game over text and sets timeScale to 0, but the
        // save file stays.
        Engine.RunFrame();
        Assert.True(File.Exists(save));
        Assert.True(cred.gameOverText.activeSelf);
        Assert.Equal(0f, Time.timeScale);

        cred.lives = 0;
        Engine.RunFrame();
        Assert.False(File.Exists(save));
    }

    [Fact]
    public void AddBlocksTakesLevelAndMatterNamesAndScoreTruncates()
    {
        cred.AddBlocks("Level3Red", 5);
        cred.AddBlocks("Red_Matter", 2);
        cred.AddBlocks("Dragon_Matter", 4);
        cred.AddBlocks("Level1Dragon", 4);
        // "Level3Red" counts toward Red_Matter, so 5 + 2 = 7, and the Red counter's text shows it.
        Assert.Equal(7, cred.blocks["Red_Matter"]);
        Assert.Equal("7", cred.RedMatter.text);
        // "Level1Dragon" adds nothing, so Dragon_Matter stays at the 4 added by name.
        Assert.Equal(4, cred.blocks["Dragon_Matter"]);

        cred.UpdateScore(2.9f);
        // UpdateScore drops the fraction, so 2.9 scores 2.
        Assert.Equal(2, cred.score);
        Assert.Equal("2", cred.scoreText.text);
    }

    [Fact]
    public void AClassIsChosenFromTheWindowOrByName()
    {
        GameObject window = DemoScene.Create("ClassWindow", null, new Vector3(0, 0, 0));
        foreach (string name in new[] { "Warrior", "Tank" })
        {
            GameObject option = DemoScene.Create(name, window.transform, new Vector3(0, 0, 0));
            DemoScene.Create("Label", option.transform, new Vector3(0, 0, 0)).AddComponent<UnityEngine.UI.Text>().text = name;
            option.SetActive(name == "Tank");
        }
        // The window's active option, here Tank, is taken as the class; Warrior is inactive and is
        // passed over.
        cred.SetPlayerClass(window);
        Assert.Equal(Player.PlayerClass.TANK, cred.playerClass);
        Assert.Equal(0.3f, cred.playerClassMultiplier);
        Assert.True(cred.transform.GetChild(10).gameObject.activeSelf);
        Assert.Same(scene.shop.classSwords[2], cred.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().sprite);

        cred.SetPlayerClass("Mage");
        // An unknown class name such as "Bard" changes nothing, so Mage stays, with its multiplier
        // of 0.25 and only its own ability slot shown.
        cred.SetPlayerClass("Bard");
        Assert.Equal(Player.PlayerClass.MAGE, cred.playerClass);
        Assert.Equal(0.25f, cred.playerClassMultiplier);
        Assert.True(cred.classAbilities.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(cred.classAbilities.transform.GetChild(2).gameObject.activeSelf);
    }
}
