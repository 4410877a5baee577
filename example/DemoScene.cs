// The host's part, which Unity's scene loader does in the game: builds a small scene from the
// game's own classes, wired as their code expects, and activates it. No game logic lives here.
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class DemoScene
{
    public static readonly string[] colours = { "Grey", "Green", "Yellow", "Orange", "Red", "Dragon", "Diamond", "White", "Black" };

    public GameObject root, ground;
    public Player player;
    public Shop shop;
    public DPAD dPad;
    public GameObject aButton, swordItem, hitSound;

    public DemoScene()
    {
        root = new GameObject("Scene");
        root.SetActive(false);
        Transform scene = root.transform;

        // Cred: children 0 helm, 1 chest plate, 2 legs, 3 pickaxe, 4 sword, 10 the Tank's extra,
        // named apart from the shop's lists that the game finds by name. Light and with some drag,
        // he reaches the speed cap while a key is held and slows once it is released. His small
        // solid circle stands on the ground where he starts; the trigger around it meets enemies.
        GameObject cred = Create("Cred", scene, new Vector3(0, 0, 0));
        cred.AddComponent<Animator>();
        Rigidbody2D rigidbody = cred.AddComponent<Rigidbody2D>();
        rigidbody.mass = 0.05f;
        rigidbody.drag = 1;
        Collider2D body = cred.AddComponent<Collider2D>();
        body.radius = 0.1f;
        body.isTrigger = true;
        cred.AddComponent<Collider2D>().radius = 0.05f;
        string[] slots = { "Helm", "ChestPlate", "Legs", "Pickaxe", "Sword", "AfterImage", "Aura", "Shield", "Flame", "Ice", "TankArmor" };
        foreach (string slot in slots)
        {
            Create(slot, cred.transform, new Vector3(0, 0, 0)).SetActive(slot != "TankArmor");
        }
        Create("Grey_Helm", cred.transform.GetChild(0), new Vector3(0, 0, 0)).AddComponent<Armor>();
        Create("Grey_ChestPlate", cred.transform.GetChild(1), new Vector3(0, 0, 0)).AddComponent<Armor>();
        Create("Grey_Pants", cred.transform.GetChild(2), new Vector3(0, 0, 0)).AddComponent<Armor>();
        Create("Grey_Pickaxe", cred.transform.GetChild(3), new Vector3(0, 0, 0)).AddComponent<Pickaxe>();
        GameObject sword = Create("Grey_Sword", cred.transform.GetChild(4), new Vector3(0, 0, 0));
        sword.AddComponent<Sword>();
        sword.AddComponent<SpriteRenderer>();
        player = cred.AddComponent<Player>();

        // The HUD.
        Transform hud = Create("HUD", scene, new Vector3(0, 0, 0)).transform;
        foreach (string matter in new[] { "Grey", "Green", "Yellow", "Orange", "Red", "Dragon", "Diamond", "White", "Black", "Rainbow" })
        {
            typeof(Player).GetField(matter + "Matter").SetValue(player, Create(matter + "Matter", hud, new Vector3(0, 0, 0)).AddComponent<Text>());
        }
        player.scoreText = Create("Score", hud, new Vector3(0, 0, 0)).AddComponent<TextMeshPro>();
        player.currentAndMaxHealth = Create("Health", hud, new Vector3(0, 0, 0)).AddComponent<TextMeshPro>();
        player.healthBar = Create("HealthBar", hud, new Vector3(0, 0, 0));
        player.gameOverText = Create("GameOverText", hud, new Vector3(0, 0, 0));
        player.gameOverText.SetActive(false);
        Create("QuestText", hud, new Vector3(0, 0, 0)).AddComponent<Text>();
        aButton = Create("AButton", hud, new Vector3(5, 3, 0));
        aButton.AddComponent<AButton>();
        aButton.AddComponent<Collider2D>();
        player.aButton = aButton;
        player.classAbilities = Create("ClassAbilities", hud, new Vector3(0, 0, 0));
        foreach (string ability in new[] { "Warrior", "Mage", "Tank", "Assassin" })
        {
            Create(ability, player.classAbilities.transform, new Vector3(0, 0, 0));
        }

        // What a hit and a fireball make.
        player.damagePopUp = Prefab("DamagePopUp");
        player.damagePopUp.AddComponent<TextMeshPro>();
        player.damagePopUp.AddComponent<DamagePopUp>();
        player.fireBall = Prefab("Fireball");
        player.fireBall.AddComponent<Projectile>();
        player.fireBallPowerEffect = Prefab("FireballEffect");

        GameObject gameController = Create("GameController", scene, new Vector3(0, 0, 0));
        gameController.AddComponent<GameController>();
        Create("Music", gameController.transform, new Vector3(0, 0, 0));
        Create("Click", gameController.transform, new Vector3(0, 0, 0));
        hitSound = Create("HitSound", gameController.transform, new Vector3(0, 0, 0));
        hitSound.AddComponent<AudioSource>();
        player.gameManager = Create("GameManager", scene, new Vector3(0, 0, 0)).AddComponent<GameManager>();
        Create("AchievementSystem", scene, new Vector3(0, 0, 0)).AddComponent<AchievementSystem>();

        // The touch D-pad, above the ground as the A button is, and the camera that sends it touches.
        GameObject pad = Create("DPAD", scene, new Vector3(-5, 3, 0));
        pad.AddComponent<Collider2D>().radius = 1;
        dPad = pad.AddComponent<DPAD>();
        dPad.player = cred;
        dPad.p1 = Create("PowerUps1", hud, new Vector3(0, 0, 0));
        dPad.p2 = Create("PowerUps2", hud, new Vector3(0, 0, 0));
        GameObject camera = Create("Main Camera", scene, new Vector3(0, 0, 0));
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<TouchInput>();

        // A wide round ground whose top lies just under Cred's feet.
        ground = Create("Ground", scene, new Vector3(0, -1000.05f, 0));
        ground.layer = LayerMask.NameToLayer("Ground");
        ground.AddComponent<Collider2D>().radius = 1000;

        // The shop, closed, with one sword for sale and every tier's prefab.
        GameObject shopPanel = Create("ShopPanel", scene, new Vector3(0, 0, 0));
        shopPanel.SetActive(false);
        shop = Create("Shop", shopPanel.transform, new Vector3(0, 0, 0)).AddComponent<Shop>();
        shop.playerScript = player;
        shop.gameManager = player.gameManager;
        player.shop = shop;
        shop.hud_Sword = Create("HUD_Sword", hud, new Vector3(0, 0, 0));
        shop.hud_Sword.AddComponent<SpriteRenderer>();
        shop.hud_Pickaxe = Create("HUD_Pickaxe", hud, new Vector3(0, 0, 0));
        shop.hud_Pickaxe.AddComponent<SpriteRenderer>();
        shop.classSwords = new[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        shop.swords = Prefabs<Sword>("Sword");
        shop.helms = Prefabs<Armor>("Helm");
        shop.chestPlates = Prefabs<Armor>("ChestPlate");
        shop.pants = Prefabs<Armor>("Pants");
        shop.pickaxes = Prefabs<Pickaxe>("Pickaxe");
        for (int tier = 0; tier < 18; tier++)
        {
            shop.swords[tier].attackDamage = 10 + 5 * tier;
            shop.helms[tier].armor = shop.chestPlates[tier].armor = shop.pants[tier].armor = tier;
            shop.pickaxes[tier].miningAmplifier = 1 + tier;
        }
        swordItem = ShopItem(Create("Swords", shopPanel.transform, new Vector3(0, 0, 0)).transform, "Green_Matter", 25);

        root.SetActive(true);
    }

    public static GameObject Create(string name, Transform parent, Vector3 position)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.position = position;
        return gameObject;
    }

    public static GameObject Prefab(string name)
    {
        return new GameObject(name) { isPrefab = true };
    }

    // A shop item named by the matter that pays: child 1 bonus "+ 0", child 2 buy button, child 3
    // cost "x price", child 4 upgrade button.
    public static GameObject ShopItem(Transform list, string name, int price)
    {
        GameObject item = Create(name, list, new Vector3(0, 0, 0));
        Create("Icon", item.transform, new Vector3(0, 0, 0));
        Create("Bonus", item.transform, new Vector3(0, 0, 0)).AddComponent<Text>().text = "+ 0";
        Create("Buy", item.transform, new Vector3(0, 0, 0));
        Create("Cost", item.transform, new Vector3(0, 0, 0)).AddComponent<Text>().text = "x " + price;
        Create("Upgrade", item.transform, new Vector3(0, 0, 0));
        return item;
    }

    // Tiers 0-8 "<Colour>_<kind>"; tiers 9-17 "Full_<Colour>_<kind>" for helms and chest plates,
    // "<Colour>_<kind>_2" for the rest, as the shop's saved loadouts name them; each its own shade.
    static T[] Prefabs<T>(string kind) where T : Component, new()
    {
        var prefabs = new T[18];
        bool full = kind == "Helm" || kind == "ChestPlate";
        for (int tier = 0; tier < 18; tier++)
        {
            string name = colours[tier % 9] + "_" + kind;
            GameObject prefab = Prefab(tier < 9 ? name : full ? "Full_" + name : name + "_2");
            prefab.AddComponent<SpriteRenderer>().color = new Color(tier / 17f, 0, 0);
            prefabs[tier] = prefab.AddComponent<T>();
        }
        return prefabs;
    }
}
