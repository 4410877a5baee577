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
    public void TheArrowKeysWalkUpToTheCapAndTurnCred()
    {
        Input.axes["Horizontal"] = 1;
        Frames(60);
        Assert.Equal(cred.cappedVelocity, cred.GetComponent<Rigidbody2D>().velocity.x);
        Assert.True(cred.anim.GetBool("Walking"));

        cred.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        Input.axes["Horizontal"] = -1;
        Frames(60);
        Assert.Equal(-cred.cappedVelocity, cred.GetComponent<Rigidbody2D>().velocity.x);
        Assert.Equal(180f, cred.transform.localEulerAngles.y);

        Input.axes["Horizontal"] = 0;
        Engine.RunFrame();
        Assert.False(cred.anim.GetBool("Walking"));
    }

    [Fact]
    public void UpJumpsOnlyFromTheGroundAndDownIsHeld()
    {
        Input.axes["Vertical"] = 1;
        Engine.RunFrame();
        Assert.True(cred.GetComponent<Rigidbody2D>().velocity.y > 0);

        cred.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        cred.transform.position = new Vector3(0, 1, 0);
        Engine.RunFrame();
        Assert.Equal(0f, cred.GetComponent<Rigidbody2D>().velocity.y);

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
        Assert.Equal(0.25f, cred.projectileTimer);

        Frames(5);
        float left = cred.projectileTimer;
        cred.FireProjectile(new Vector2(1, 0));
        Assert.Equal(left, cred.projectileTimer);
    }

    [Fact]
    public void TheTouchPadWalksJumpsAndStops()
    {
        Vector3 pad = scene.dPad.transform.position;
        Touch(pad + new Vector3(0.5f, 0, 0), TouchPhase.Began);
        Touch(pad + new Vector3(0.5f, 0, 0), TouchPhase.Stationary);
        Assert.True(cred.GetComponent<Rigidbody2D>().velocity.x > 0);
        Assert.True(cred.anim.GetBool("Walking"));

        Touch(pad + new Vector3(0.5f, 0, 0), TouchPhase.Ended);
        Assert.False(cred.anim.GetBool("Walking"));

        Touch(pad + new Vector3(0, 0.5f, 0), TouchPhase.Began);
        Assert.True(cred.GetComponent<Rigidbody2D>().velocity.y > 0);
        Assert.True(scene.dPad.upArrowPressed);
    }

    [Fact]
    public void HealthRegeneratesIsFlooredAtZeroAndShowsOnTheBar()
    {
        cred.SetHealth(-25);
        Engine.RunFrame();
        Assert.Equal("75/100", cred.currentAndMaxHealth.text);
        Assert.Equal(0.75f, cred.healthBar.transform.localScale.x);

        Frames(61);
        Assert.Equal(76f, cred.currentHealth);

        cred.SetHealth(-500);
        Assert.Equal(0f, cred.currentHealth);
    }

    [Fact]
    public void GameOverWithNoLivesDeletesTheSurvivalSaveAndStopsTime()
    {
        string save = Path.Combine(Application.persistentDataPath, "survival.save");
        File.WriteAllText(save, "level 3");
        cred.lives = 1;
        cred.SetHealth(-100);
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
        Assert.Equal(7, cred.blocks["Red_Matter"]);
        Assert.Equal("7", cred.RedMatter.text);
        Assert.Equal(4, cred.blocks["Dragon_Matter"]);

        cred.UpdateScore(2.9f);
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
        cred.SetPlayerClass(window);
        Assert.Equal(Player.PlayerClass.TANK, cred.playerClass);
        Assert.Equal(0.3f, cred.playerClassMultiplier);
        Assert.True(cred.transform.GetChild(10).gameObject.activeSelf);
        Assert.Same(scene.shop.classSwords[2], cred.transform.GetChild(4).GetChild(0).GetComponent<SpriteRenderer>().sprite);

        cred.SetPlayerClass("Mage");
        cred.SetPlayerClass("Bard");
        Assert.Equal(Player.PlayerClass.MAGE, cred.playerClass);
        Assert.Equal(0.25f, cred.playerClassMultiplier);
        Assert.True(cred.classAbilities.transform.GetChild(1).gameObject.activeSelf);
        Assert.False(cred.classAbilities.transform.GetChild(2).gameObject.activeSelf);
    }
}
