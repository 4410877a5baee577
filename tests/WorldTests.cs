/*
 * Covers the world systems outside combat: crafting, chests, towers, the tutorial slides and timed
 * destruction. Timings are checked by counting frames from the shared GameTest helpers. Each frame
 * is a fixed step, so a half-second timer falls between about 29 and 35 frames. The Copies helper
 * and the redirected console let tests count spawns and log lines that are not otherwise exposed.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : GameTest
{
    // Counts the copies made of the prefab it is on.
    class Copies : MonoBehaviour
    {
        /// <summary>
        /// Static, so each test must reset it before counting.
        /// </summary>
        public static int made;

        void Awake()
        {
            made++;
        }
    }

    [Fact]
    public void CraftingTradesOneColourForTenRainbow()
    {
        cred.blocks["Grey_Matter"] = 250;
        cred.blocks["Green_Matter"] = 80;
        GameObject panel = DemoScene.Create("Crafting", null, new Vector3(0, 0, 0));
        // The panel stays inactive while its fields are filled by reflection. Turning it on
        // afterwards is what fills the counts in, and the next assert checks that.
        panel.SetActive(false);
        Crafting crafting = panel.AddComponent<Crafting>();
        crafting.player = cred;
        foreach (string matter in new[] { "grey", "green", "yellow", "orange", "red", "dragon", "diamond", "white", "black", "rainbow" })
        {
            string statName = char.ToUpper(matter[0]) + matter.Substring(1) + "MatterStat";
            GameObject stat = DemoScene.Create(statName, panel.transform, new Vector3(0, 0, 0));
            stat.AddComponent<Text>();
            typeof(Crafting).GetField(matter + "MatterStat").SetValue(crafting, stat);
        }
        crafting.craftingRainbowMatterText = DemoScene.Create("CraftingRainbow", panel.transform, new Vector3(0, 0, 0));
        crafting.craftingRainbowMatterText.AddComponent<Text>();
        panel.SetActive(true);
        Assert.Equal("250", crafting.greyMatterStat.GetComponent<Text>().text);

        crafting.ExchangeMatter(crafting.greyMatterStat);
        // 100 Grey_Matter becomes 10 Rainbow_Matter, and both the crafting panel and the HUD
        // counter update.
        Assert.Equal(150, cred.blocks["Grey_Matter"]);
        Assert.Equal("150", crafting.greyMatterStat.GetComponent<Text>().text);
        Assert.Equal("150", cred.GreyMatter.text);
        Assert.Equal(10010, cred.blocks["Rainbow_Matter"]);
        Assert.Equal("10010", crafting.craftingRainbowMatterText.GetComponent<Text>().text);

        crafting.ExchangeMatter(crafting.greenMatterStat);
        // Green_Matter below 100 cannot be traded, and Rainbow cannot be traded for itself, so
        // both calls leave the counts unchanged.
        crafting.ExchangeMatter(crafting.rainbowMatterStat);
        Assert.Equal(80, cred.blocks["Green_Matter"]);
        Assert.Equal(10010, cred.blocks["Rainbow_Matter"]);
    }

    [Fact]
    public void AChestSpillsItsLootOnceOneItemAFifthOfASecondAndFallsWithItsGround()
    {
        GameObject loot = DemoScene.Prefab("Gem");
        loot.AddComponent<ItemDrop>().lootValue = 30;
        loot.AddComponent<Rigidbody2D>();
        Chest chest = Add<Chest>("Chest", new Vector3(0.1f, 0, 0), 0.1f);
        chest.GetComponent<Collider2D>().isTrigger = true;
        chest.loot = new[] { loot };
        Engine.RunFrame();
        // The lootValue of 30 is split into 3 cached items of 10 cash each.
        Assert.Equal(3, chest.lootCache.Count);
        Assert.Equal(10, chest.lootCash);

        // Pressing down beside the chest opens it. The first item appears at once, and later ones
        // only after about a fifth of a second.
        Input.axes["Vertical"] = -1;
        Engine.RunFrame();
        Assert.Equal(1, GameManager.blockCleaner.transform.childCount);
        Frames(11);
        Assert.Equal(1, GameManager.blockCleaner.transform.childCount);
        Frames(2);
        Assert.Equal(2, GameManager.blockCleaner.transform.childCount);
        Frames(60);
        Assert.Equal(3, GameManager.blockCleaner.transform.childCount);
        Assert.Equal("Gem(Clone)", GameManager.blockCleaner.transform.GetChild(0).name);

        // Moving the chest up off its ground destroys it on the next frame.
        chest.transform.position = new Vector3(0.1f, 1, 0);
        Engine.RunFrame();
        Assert.False(chest);
    }

    [Fact]
    public void AFireTowerShootsEveryCooldown()
    {
        Copies.made = 0;
        Tower tower = Add<Tower>("FireTower", new Vector3(3, 0, 0));
        tower.towerType = Tower.TowerType.FireTower;
        tower.maxAbilityCoolDown = 0.5f;
        tower.projectile = DemoScene.Prefab("Bolt");
        tower.projectile.AddComponent<Copies>();
        Frames(29);
        // 29 frames fall short of the 0.5 s cooldown, while the next 32 span two cooldowns and so
        // two shots.
        Assert.Equal(0, Copies.made);
        Frames(32);
        Assert.Equal(2, Copies.made);
    }

    [Fact]
    public void AnIceTowerFreezesOncePerSlowTimeAndLogsWhatEntersIt()
    {
        Tower tower = Add<Tower>("IceTower", new Vector3(3, 0, 0));
        tower.towerType = Tower.TowerType.IceTower;
        tower.maxSlowTime = 0.5f;
        tower.gameObject.AddComponent<Collider>().isTrigger = true;
        GameObject unit = DemoScene.Create("Unit", null, new Vector3(5, 0, 0));
        unit.AddComponent<Collider>();
        TextWriter console = Console.Out;
        var log = new StringWriter();
        // The tower logs to the console, so output is captured here and restored in finally, even
        // if a frame throws.
        Console.SetOut(log);
        try
        {
            Frames(50);
            unit.transform.position = new Vector3(3.5f, 0, 0);
            Engine.RunFrame();
        }
        finally
        {
            Console.SetOut(console);
        }
        // Splitting on the phrase and subtracting one counts how often it appears. The unit is
        // frozen twice: once around the half-second slow time, and once on entering.
        Assert.Equal(2, log.ToString().Split("Unit Froze").Length - 1);
        Assert.Contains("triggered", log.ToString());
    }

    [Fact]
    public void TheTutorialShowsOneSlideWithinRange()
    {
        TutorialWindow tutorial = Add<TutorialWindow>("Tutorial", new Vector3(0, 0, 0));
        for (int slide = 0; slide < 4; slide++)
        {
            DemoScene.Create("Slide" + slide, tutorial.transform, new Vector3(0, 0, 0)).SetActive(slide == 0);
        }
        for (int i = 0; i < 5; i++)
        {
            tutorial.IncrementSlide();
        }
        // Five increments stop at the last of four slides, and only that slide is shown.
        Assert.Equal(3, tutorial.currentSlide);
        Assert.True(tutorial.transform.GetChild(3).gameObject.activeSelf);
        Assert.False(tutorial.transform.GetChild(2).gameObject.activeSelf);

        for (int i = 0; i < 5; i++)
        {
            tutorial.DecrementSlide();
        }
        // Five decrements stop at the first slide, so the index never goes below zero.
        Assert.Equal(0, tutorial.currentSlide);
        Assert.True(tutorial.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(tutorial.transform.GetChild(1).gameObject.activeSelf);
    }

    [Fact]
    public void AnObjectIsRemovedDestroyAfterSecondsLater()
    {
        Destroy timed = Add<Destroy>("Spark", new Vector3(0, 0, 0));
        timed.destroyAfter = 0.5f;
        // 25 frames stay under destroyAfter of 0.5 s, and 35 pass it, so the object is gone.
        Frames(25);
        Assert.True(timed.gameObject);
        Frames(10);
        Assert.False(timed.gameObject);
    }
}
