/*
 * Tests the shop's buying and upgrading, the saved-loadout restore, the shop panel hiding the
 * controls, and the scrolling cull. Each buy is checked in several ways: matter spent, counter
 * text, the gear under Cred's slot child, stats, the HUD colour and the item's buttons. Prices
 * fall to two thirds, truncated, after each upgrade, with a floor of 10. For example, 45 goes to
 * 30, then 20, then 13, then 10. When an item's own colour falls short, Rainbow_Matter is spent
 * instead, and the player starts with 10000 of it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
    // A list of shop items under the shop's panel, named by the matter that pays, all at one price.
    Transform List(string name, int price, params string[] items)
    {
        Transform list = DemoScene.Create(name, scene.shop.transform.parent, new Vector3(0, 0, 0)).transform;
        foreach (string item in items)
        {
            DemoScene.ShopItem(list, item, price);
        }
        return list;
    }

    static string Label(GameObject item, int child)
    {
        // Child 1 holds the upgrade level, child 3 the price, child 2 the buy button and child 4
        // the upgrade button.
        return item.transform.GetChild(child).GetComponent<Text>().text;
    }

    [Fact]
    public void ASwordIsBoughtFromItsColour()
    {
        cred.blocks["Green_Matter"] = 100;
        scene.shop.BuySword(scene.swordItem);
        Engine.RunFrame();

        // The green sword costs 25 of the 100 Green_Matter, and Rainbow is untouched because the
        // colour covered it.
        Assert.Equal(75, cred.blocks["Green_Matter"]);
        Assert.Equal("x 75", cred.GreenMatter.text);
        Assert.Equal(10000, cred.blocks["Rainbow_Matter"]);
        // The next price, 16, is two thirds of 25, truncated.
        Assert.Equal("x 16", Label(scene.swordItem, 3));
        Assert.Equal(15 + 3, cred.attackDamage);
        Assert.Equal("Green_Sword(Clone)", cred.transform.GetChild(4).GetChild(0).name);
        Assert.Equal(scene.shop.swords[1].GetComponent<SpriteRenderer>().color, scene.shop.hud_Sword.GetComponent<SpriteRenderer>().color);
        Assert.False(scene.swordItem.transform.GetChild(2).gameObject.activeSelf);
        Assert.True(scene.swordItem.transform.GetChild(4).gameObject.activeSelf);
    }

    [Fact]
    public void ArmourAndPickaxesAreBoughtFromTheirColourOrRainbowOrNotAtAll()
    {
        Transform helms = List("Helms", 50, "Grey_Matter", "Green_Matter", "Yellow_Matter");
        cred.blocks["Yellow_Matter"] = 50;
        // A pending upgrade count of 4 must reset to 0 when a new helm is bought.
        scene.shop.currentHelmUpgrade = 4;
        scene.shop.BuyHelm(helms.GetChild(2).gameObject);
        Engine.RunFrame();
        Transform helm = cred.transform.GetChild(0).GetChild(0);
        Assert.Equal("Yellow_Helm(Clone)", helm.name);
        Assert.Equal(cred.helmPos, (Vector2)helm.localPosition);
        Assert.Equal(10 + 2, cred.armor);
        Assert.Equal(0, cred.blocks["Yellow_Matter"]);
        // The yellow helm cost all 50 Yellow_Matter, and its next price of 33 is two thirds of 50,
        // truncated.
        Assert.Equal("x 33", Label(helms.GetChild(2).gameObject, 3));
        Assert.Equal(0, scene.shop.currentHelmUpgrade);
        foreach (int lower in new[] { 0, 1 })
        {
            Assert.False(helms.GetChild(lower).GetChild(2).gameObject.activeSelf);
            Assert.False(helms.GetChild(lower).GetChild(4).gameObject.activeSelf);
        }

        Transform pickaxes = List("Pickaxes", 1000, "Grey_Matter", "Grey_Matter_2");
        cred.blocks["Grey_Matter"] = 999;
        scene.shop.BuyPickaxe(pickaxes.GetChild(1).gameObject);
        // 999 Grey_Matter cannot pay 1000, so it is kept and the price comes out of Rainbow
        // instead, leaving 9000.
        Assert.Equal(999, cred.blocks["Grey_Matter"]);
        Assert.Equal(9000, cred.blocks["Rainbow_Matter"]);
        Assert.Equal("x 9000", cred.RainbowMatter.text);
        Assert.Equal(10f, cred.miningAmplifier);
        // Grey_Matter_2 is the tenth tier, so index 9 sets both its colour and a mining amplifier
        // of 10.
        Assert.Equal(scene.shop.pickaxes[9].GetComponent<SpriteRenderer>().color, scene.shop.hud_Pickaxe.GetComponent<SpriteRenderer>().color);

        Transform pants = List("Pants", 10000, "Grey_Matter", "Green_Matter");
        // Neither Green_Matter nor the 9000 Rainbow covers 10000, so nothing changes: the default
        // pants, armour and buy button all stay.
        scene.shop.BuyPants(pants.GetChild(1).gameObject);
        Engine.RunFrame();
        Assert.Equal("Grey_Pants", cred.transform.GetChild(2).GetChild(0).name);
        Assert.Equal(9000, cred.blocks["Rainbow_Matter"]);
        Assert.Equal(12f, cred.armor);
        Assert.True(pants.GetChild(1).GetChild(2).gameObject.activeSelf);
    }

    [Fact]
    public void UpgradesCostTwoThirdsEachWithAFloorOfTenAndStopAtTen()
    {
        Transform swords = List("SwordsForUpgrade", 45, "Red_Matter_2");
        Transform helms = List("Helms", 45, "Red_Matter_2");
        cred.blocks["Red_Matter"] = 1000;
        var upgrades = new (Action<GameObject> upgrade, Transform list, Func<float> stat)[]
        {
            (scene.shop.UpgradeSword, swords, () => cred.attackDamage),
            (scene.shop.UpgradeHelm, helms, () => cred.armor),
        };
        foreach (var slot in upgrades)
        {
            GameObject item = slot.list.GetChild(0).gameObject;
            float before = slot.stat();
            int red = cred.blocks["Red_Matter"];
            // Eleven calls reach the cap of ten, and the last call must do nothing.
            for (int i = 0; i < 11; i++)
            {
                slot.upgrade(item);
            }
            // Ten paid levels cost 45 + 30 + 20 + 13, then six at the floor of 10, 168 in all.
            Assert.Equal(red - (45 + 30 + 20 + 13 + 6 * 10), cred.blocks["Red_Matter"]);
            Assert.Equal("x " + cred.blocks["Red_Matter"], cred.RedMatter.text);
            Assert.Equal(before + 10, slot.stat());
            Assert.Equal("+ 10", Label(item, 1));
            Assert.Equal("x 10", Label(item, 3));
            // The upgrade button is hidden once the item is at its cap.
            Assert.False(item.transform.GetChild(4).gameObject.activeSelf);
        }
    }

    [Fact]
    public void ASavedLoadoutIsRestoredWithoutSpendingThePlayersMatter()
    {
        Transform helms = List("Helms", 25, "Grey_Matter", "Green_Matter");
        Transform swords = scene.swordItem.transform.parent;
        for (int tier = 1; tier < 10; tier++)
        {
            // Fills sword tiers 1 to 9 so that a tier-9 sword named Grey_Sword_2 exists for the
            // loadout to find.
            DemoScene.ShopItem(swords, tier < 9 ? DemoScene.colours[tier] + "_Matter" : "Grey_Matter_2", 1000);
        }
        Transform pickaxes = List("Pickaxes", 10, "Grey_Matter");
        Transform pants = List("Pants", 25, "Grey_Matter", "Green_Matter");

        scene.shop.LoadSavedStatus("Green_Helm(Clone)", null, "Green_Pants(Clone)", "Grey_Sword_2(Clone)", "Grey_Pickaxe", 2, 0, 1, 0, 1);
        Engine.RunFrame();

        Assert.Equal("Green_Helm(Clone)", cred.transform.GetChild(0).GetChild(0).name);
        Assert.Equal("Green_Pants(Clone)", cred.transform.GetChild(2).GetChild(0).name);
        Assert.Equal("Grey_Sword_2(Clone)", cred.transform.GetChild(4).GetChild(0).name);
        Assert.Equal("Grey_Pickaxe", cred.transform.GetChild(3).GetChild(0).name);
        // Base armour 10 plus the bonuses the restored helm, pants and upgrades bring.
        Assert.Equal(10 + 1 + 2 + 1 + 1, cred.armor);
        Assert.Equal(55 + 13, cred.attackDamage);
        Assert.Equal(2f, cred.miningAmplifier);
        foreach (string colour in DemoScene.colours)
        {
            // Restoring must not charge for anything, so every colour stays at 0 and Rainbow at
            // 10000.
            Assert.Equal(0, cred.blocks[colour + "_Matter"]);
        }
        Assert.Equal(10000, cred.blocks["Rainbow_Matter"]);
    }

    [Fact]
    public void TheControlsHideWhileTheShopIsOpen()
    {
        GameObject shopPanel = scene.shop.transform.parent.gameObject;
        UIHandler handler = Add<UIHandler>("UIHandler", new Vector3(0, 0, 0));
        handler.shopPanel = shopPanel;
        handler.dPad = scene.dPad.gameObject;
        handler.ABButton = scene.aButton;
        handler.powerUps = scene.dPad.p1;
        handler.classAbilities = cred.classAbilities;
        handler.healthBar = cred.healthBar;
        handler.coolDownText1 = new GameObject("CoolDown1");
        handler.coolDownText2 = new GameObject("CoolDown2");

        shopPanel.SetActive(true);
        Engine.RunFrame();
        // Opening the shop panel hides the D-pad and the cooldown texts on the next frame.
        Assert.False(scene.dPad.gameObject.activeSelf);
        Assert.False(handler.coolDownText2.activeSelf);

        shopPanel.SetActive(false);
        Engine.RunFrame();
        Assert.True(scene.dPad.gameObject.activeSelf);
        Assert.True(scene.aButton.activeSelf);
    }

    [Fact]
    public void AShopItemIsHiddenWhileScrolledOutOfItsWindow()
    {
        GameObject content = DemoScene.Create("Content", null, new Vector3(1000, 0, 0));
        GameObject list = DemoScene.Create("Items", content.transform, new Vector3(1000, 0, 0));
        UICull cull = Add<UICull>("UICull", new Vector3(0, 0, 0));
        CullItem item = null;
        foreach (string name in new[] { "First", "Second" })
        {
            item = DemoScene.Create(name, list.transform, new Vector3(1000, 0, 0)).AddComponent<CullItem>();
            item.uicull = cull;
        }
        Engine.RunFrame();
        // The thresholds come from the item's starting position under content placed at x = 1000.
        Assert.Equal(500f, item.leftMostThreshold);
        Assert.Equal(1850f, item.rightMostThreshold);

        content.transform.localPosition = new Vector3(400, 0, 0);
        // Two frames give the cull check time to see the moved content.
        Frames(2);
        Assert.False(item.gameObject.activeSelf);
        // A hidden item is kept in itemsCulled, so it can be shown again when scrolled back into
        // view.
        Assert.True(cull.itemsCulled.ContainsKey(item.transform));

        content.transform.localPosition = new Vector3(1000, 0, 0);
        Frames(2);
        Assert.True(item.gameObject.activeSelf);
        Assert.Empty(cull.itemsCulled);
    }
}
