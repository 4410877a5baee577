/*
 * Runs the shop menu, where each item is a GameObject named after the matter it costs, with "_2"
 * marking a second row. Its children are a "+ N" label (1), a buy button (2), an "x N" price label
 * (3) and an upgrade button (4). Buying spends the item's matter from playerScript.blocks, or
 * rainbow matter when that falls short. It then replaces the piece under one of the player's child
 * slots (0 helm, 1 chest, 2 pants, 3 pickaxe) and resets that slot's upgrade counter. Upgrading
 * spends only the item's own matter and raises a stat. After every spend the price label is cut to
 * two thirds, floored, but never below 10.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UIElements;
using Image = UnityEngine.UI.Image;
using Text = UnityEngine.UI.Text;
using UnityEngine.Diagnostics;

public partial class Shop : MonoBehaviour
{
       
    public Player playerScript;

    public Sword[] swords;
     public Armor[] helms;
     public Armor[] chestPlates;
     public Armor[] pants;
     public Pickaxe[] pickaxes;

     public GameObject hud_Pickaxe, hud_Sword;
     public Sprite[] classSwords;
     public Sprite[] allClassWeapons;

     public GameManager gameManager;

     /// <summary>
     /// Upgrade counts per slot: BuyPiece sets them back to 0 and upgrades are allowed while a
     /// count is at most 9, so each piece takes ten upgrades.
     /// </summary>
     public int currentHelmUpgrade, currentChestUpgrade, currentPantsUpgrade, currentSwordUpgrade, currentPickUpgrade;
    
    void Start()
    { 
        switch(playerScript.playerClass)
        { 
            case Player.PlayerClass.WARRIOR:
                break;
            case Player.PlayerClass.MAGE:
                break;
            case Player.PlayerClass.TANK:
                break;
            case Player.PlayerClass.ASSASSIN:
                break;
        }
    }

    void OnEnable() //updates rainbow matter upon entering shop
    {
        // Writes the bare count, while UpdateMatterText writes "x N" to this same label.
        playerScript.RainbowMatter.text = $"{playerScript.blocks["Rainbow_Matter"]}";
    }

    /// <summary>
    /// classSwords needs four sprites in the order warrior, mage, tank, assassin; any other class
    /// value leaves the sprite as it is.
    /// </summary>
    public void SetSwordSprite(Sword temp)
    {
        switch(playerScript.playerClass)
        { 
            case Player.PlayerClass.WARRIOR:
                temp.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[0];
            break;
            case Player.PlayerClass.MAGE:
                 temp.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[1];
            break;
            case Player.PlayerClass.TANK:
                temp.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[2];
            break;
            case Player.PlayerClass.ASSASSIN:
                temp.gameObject.GetComponent<SpriteRenderer>().sprite = classSwords[3];
            break;
        }
    }

    public void UpgradeSword(GameObject item) //upgrade weapon
    {     
        string itemName = item.name;
        // After the first character is cut, the leading space that remains is accepted by
        // int.Parse; a label in any other form throws FormatException.
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1)); //text = "x #"; remove 'x' letter and get # of mats needed for upgrade
        int tempCost = cost;

        string tempBlockName;
        if(itemName.Contains("_2")) //contains "_2" >> removes "_2" from string >> sets itemName to string w/o "_2"
        { 
            // Remove drops everything from the first "_2" onward, so "Red_Matter_2" becomes
            // "Red_Matter".
            tempBlockName = itemName.Remove(itemName.IndexOf("_2")).TrimEnd();
            itemName = tempBlockName;
        }
        else
            tempBlockName = itemName;

        // Counts 0 to 9 pass, so the tenth upgrade brings the count to 10 and the check below
        // hides the upgrade button.
        if(tempCost <= playerScript.blocks[tempBlockName] && currentSwordUpgrade <= 9)
        {
            playerScript.blocks[itemName] -= cost;

            playerScript.attackDamage++;

            item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((cost / 1.5f) > 10 ? (int)(cost / 1.5f) : 10); //sets new upgrade mat cost to two thirds of the old cost (at least 10)

            // For example, "+ 3" parses as 3, gains 1 and is written back as "+ 4".
            item.transform.GetChild(1).gameObject.GetComponent<Text>().text = "+ " + (float.Parse(item.transform.GetChild(1).gameObject.GetComponent<Text>().text.Substring(1)) + 1.0f);

            currentSwordUpgrade++;

            if(currentSwordUpgrade > 9)
                item.transform.GetChild(4).gameObject.SetActive(false);
        }

        //updates mats count on shop menu
        switch(itemName)
        {
            // Rainbow_Matter and any unlisted name match no case, so no label changes; the listed
            // labels are rewritten even when the upgrade did not go through.
            case "Grey_Matter":
                playerScript.GreyMatter.text = "x " + playerScript.blocks["Grey_Matter"];
                break;
            case "Green_Matter":
                playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                break;
            case "Yellow_Matter":
                playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                break;
            case "Orange_Matter":
                playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                break;
            case "Red_Matter":
                playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                break;
            case "Dragon_Matter":
                playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                break;
            case "Diamond_Matter":
                playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                break;
            case "White_Matter":
                playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                break;
            case "Black_Matter":
                playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                break;
        }
    }

    /// <summary>
    /// Sets the buy and upgrade buttons, children 2 and 4, of every item before this one in its
    /// list, so that once a tier is bought the tiers below it can no longer be bought or upgraded.
    /// </summary>
    public void SetPreviousButtons(GameObject item, bool state)
    {
        foreach (Transform previous in item.transform.parent)
        {
            // The loop stops at the item itself, so the item and every sibling after it keep their
            // buttons.
            if (previous == item.transform)
                break;
            previous.GetChild(2).gameObject.SetActive(state);
            previous.GetChild(4).gameObject.SetActive(state);
        }
    }

    public void BuyHelm(GameObject item)
    {
        // The slot index picks the player's child holding the worn piece, and the position is
        // where the new piece sits inside it.
        BuyArmor(item, helms, 0, playerScript.helmPos, ref currentHelmUpgrade);
    }

    public void BuyChestPlate(GameObject item)
    {
        BuyArmor(item, chestPlates, 1, playerScript.chestPos, ref currentChestUpgrade);
    }

    public void BuyPants(GameObject item)
    {
        BuyArmor(item, pants, 2, playerScript.pantsPos, ref currentPantsUpgrade);
    }

    public void BuyPickaxe(GameObject item)
    {
        // The pickaxe takes slot 3 and keeps the position it gets from Instantiate.
        Pickaxe pickaxe = BuyPiece(item, pickaxes, 3, ref currentPickUpgrade);
        if (pickaxe)
        {
            playerScript.miningAmplifier = pickaxe.miningAmplifier;
            // The HUD icon takes the bought pickaxe's tint.
            hud_Pickaxe.GetComponent<SpriteRenderer>().color = pickaxe.GetComponent<SpriteRenderer>().color;
        }
    }

    public void UpgradeHelm(GameObject item)
    {
        if (UpgradePiece(item, ref currentHelmUpgrade))
            playerScript.armor++;
    }

    public void UpgradeChestPlate(GameObject item)
    {
        if (UpgradePiece(item, ref currentChestUpgrade))
            playerScript.armor++;
    }

    public void UpgradePants(GameObject item)
    {
        if (UpgradePiece(item, ref currentPantsUpgrade))
            playerScript.armor++;
    }

    public void UpgradePickaxe(GameObject item)
    {
        if (UpgradePiece(item, ref currentPickUpgrade))
            playerScript.miningAmplifier++;
    }

    //An armour piece is worn at its own position and brings its armor in place of the old piece's.
    void BuyArmor(GameObject item, Armor[] pieces, int slot, Vector2 position, ref int upgrades)
    {
        // The worn piece is read before BuyPiece replaces it, so its armor can be taken away: with
        // 2 worn and 5 bought, the player gains 3.
        Armor worn = playerScript.gameObject.transform.GetChild(slot).GetChild(0).gameObject.GetComponent<Armor>();
        Armor piece = BuyPiece(item, pieces, slot, ref upgrades);
        if (piece)
        {
            // This local position overrides the holder position given to Instantiate.
            piece.gameObject.transform.localPosition = position;
            playerScript.armor += piece.armor - worn.armor;
        }
    }

    /// <summary>
    /// The order sets each tier in BuyPiece and must match the labels array in UpdateMatterText;
    /// Rainbow_Matter is last, at index 9.
    /// </summary>
    static readonly string[] matterNames = { "Grey_Matter", "Green_Matter", "Yellow_Matter", "Orange_Matter", "Red_Matter", "Dragon_Matter", "Diamond_Matter", "White_Matter", "Black_Matter", "Rainbow_Matter" };

    /// <summary>
    /// BuySword's rules for the piece held under the player's child slot: "Green_Matter" buys
    /// pieces[1] … "Black_Matter" pieces[8], "Grey_Matter_2" pieces[9] … "Black_Matter_2"
    /// pieces[17], paid from the colour or else from rainbow. Returns the new piece, or null when
    /// nothing was bought.
    /// </summary>
    T BuyPiece<T>(GameObject item, T[] pieces, int slot, ref int upgrades) where T : Component
    {
        int price = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));
        // Replace removes every "_2", leaving the base colour name used as the dictionary key.
        string matter = item.name.Replace("_2", "");
        int tier = System.Array.IndexOf(matterNames, matter);
        // Rainbow_Matter (index 9) is turned away, and so is plain Grey_Matter, so pieces[0] is
        // never bought here.
        if (tier < 0 || tier > 8 || (tier == 0 && matter == item.name))
            return null;
        // For example, "Red_Matter_2" gives index 4, plus 9, which is 13; pieces must be long
        // enough for the highest tier offered.
        if (matter != item.name)
            tier += 9;

        // The item's own colour is tried first: at price 20 with 15 Red and 25 rainbow, rainbow
        // pays.
        string paidWith = price <= playerScript.blocks[matter] ? matter : price <= playerScript.blocks["Rainbow_Matter"] ? "Rainbow_Matter" : null;
        if (paidWith == null)
            return null;

        // Once a tier is bought, its buy button and all earlier tiers' buttons close, and
        // upgrading opens for this tier.
        item.transform.GetChild(2).gameObject.SetActive(false);
        SetPreviousButtons(item, false);
        item.transform.GetChild(4).gameObject.SetActive(true);

        Transform holder = playerScript.gameObject.transform.GetChild(slot);
        // The slot must already hold a piece at child 0. Unity destroys it at the end of the
        // frame, and the new piece joins the same holder.
        Destroy(holder.GetChild(0).gameObject);
        T piece = Instantiate(pieces[tier], holder.position, Quaternion.identity, holder);

        playerScript.blocks[paidWith] -= price;
        UpdateMatterText(paidWith);
        // Prices fall to two thirds, floored, with a floor of 10: 45 becomes 30, 20 becomes 13 and
        // 14 becomes 10.
        item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(price / 1.5 > 10 ? price / 1.5 : 10);

        // The new piece starts with no upgrades, so the cap of ten applies to it afresh.
        upgrades = 0;
        return piece;
    }

    //UpgradeSword's rules; the caller adds the stat when this returns true.
    bool UpgradePiece(GameObject item, ref int upgrades)
    {
        string matter = item.name.Replace("_2", "");
        int cost = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));
        // Only the item's own colour can pay here, with no rainbow fallback, and the cap matches
        // the sword's.
        bool upgraded = cost <= playerScript.blocks[matter] && upgrades <= 9;

        if (upgraded)
        {
            playerScript.blocks[matter] -= cost;
            item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + ((cost / 1.5f) > 10 ? (int)(cost / 1.5f) : 10);
            item.transform.GetChild(1).gameObject.GetComponent<Text>().text = "+ " + (float.Parse(item.transform.GetChild(1).gameObject.GetComponent<Text>().text.Substring(1)) + 1.0f);

            upgrades++;

            if (upgrades > 9)
                item.transform.GetChild(4).gameObject.SetActive(false);
        }

        // The label is refreshed whether or not the upgrade went through.
        UpdateMatterText(matter);
        return upgraded;
    }

    void UpdateMatterText(string matter)
    {
        Text[] labels = { playerScript.GreyMatter, playerScript.GreenMatter, playerScript.YellowMatter, playerScript.OrangeMatter, playerScript.RedMatter, playerScript.DragonMatter, playerScript.DiamondMatter, playerScript.WhiteMatter, playerScript.BlackMatter, playerScript.RainbowMatter };
        // A name outside matterNames gives index -1, and the array access throws.
        labels[System.Array.IndexOf(matterNames, matter)].text = "x " + playerScript.blocks[matter];
    }
}
