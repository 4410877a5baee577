/*
 * Rebuilds the shop's equipment state from saved data by replaying purchases and upgrades slot by
 * slot. LoadSavedStatus takes one saved name and one upgrade count for each of five slots (helm,
 * chest plate, pants, sword, pickaxe) and runs five independent switches in that order. For each
 * name it matches, it calls playerScript.AddBlocks with a fixed amount of that tier's matter and
 * then calls the slot's Buy method on the tier's child under a container found by name. For each
 * saved upgrade it calls AddBlocks again with a shrinking amount and then the slot's Upgrade
 * method on the same child. The starter grey items skip the Buy step and use a flat amount, while
 * every other tier follows one divide-by-1.5 ladder with a floor of 10.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;
using UnityEngine.Events;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// The string parameters choose a case by exact, case-sensitive comparison. A name that matches
    /// no case, null included, leaves that slot untouched, because none of the switches has a
    /// default section. The int parameters are loop bounds: zero or a negative value runs no
    /// upgrade calls, although a matched non-grey tier still gets its single Buy call. In every
    /// case the AddBlocks call comes before the Buy or Upgrade call it pairs with, and each slot is
    /// finished before the next switch starts. playerScript is a field of this partial class and is
    /// used throughout without a null check.
    /// </summary>
    public void LoadSavedStatus(string currentHelm, string currentChestplate, string currentPants, string currentSword, string currentPickaxe,
        int helmUpgrade, int chestPlateUpgrade, int pantsUpgrade, int swordUpgrade, int pickaxeUpgrade)
    {
        // This object must have a parent, or reading the parent throws before any slot is
        // restored. GameObject.Find returns only active objects. Any of the Helms, ChestPlates,
        // Pants, Swords or Pickaxes containers that sit beneath this parent can therefore be found
        // only after it has been activated, which is why this call comes before every lookup
        // below.
        gameObject.transform.parent.gameObject.SetActive(true);

        // The case order maps one-to-one onto child indices 0 to 17 of the object named Helms.
        // That container must be active, must hold at least 18 children, and must list them in
        // this tier order. A missing container or a missing child throws, which stops the method
        // before the remaining slots are restored. The names with a (Clone) suffix match the
        // naming Unity gives to objects created with Instantiate.
        switch (currentHelm)
        {
            // The starter helm is the only helm case without a (Clone) suffix and without a Buy
            // call, so only its upgrades are replayed. Each upgrade uses a flat 10 Grey_Matter
            // rather than the shrinking ladder the other tiers use.
            case "Grey_Helm":
                // The loop counts from 1 up to and including helmUpgrade, so a saved count of 3
                // gives three AddBlocks and UpgradeHelm pairs. A count of 0 gives none.
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    // The amount is fixed at 10 on every pass. Five grey upgrades therefore pass a
                    // total of 50 Grey_Matter across five separate calls.
                    playerScript.AddBlocks("Grey_Matter", 10);
                    // The container is looked up by name again on every pass and is never cached.
                    // Renaming the Helms object, or reordering its children so the starter is no
                    // longer first, changes which object UpgradeHelm receives.
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(0).gameObject);
                    // Writes one log line per replayed upgrade, so a saved count of 4 produces
                    // four identical entries.
                    Debug.Log("Helm Upgraded");
                }
                break;
            // Green is tier 1. The purchase call passes 25 Green_Matter, and the first upgrade
            // amount, 16, equals (int)(25 / 1.5). Every later tier keeps the same relation between
            // its purchase amount and its first upgrade amount.
            case "Green_Helm(Clone)":
                playerScript.AddBlocks("Green_Matter", 25);
                // Buy runs exactly once for the matched tier, and before any upgrade, so the
                // upgrade loop always works on an item that the Buy call has already handled.
                BuyHelm(GameObject.Find("Helms").transform.GetChild(1).gameObject);
                // Green upgrades pass 16 on the first pass and 10 on every pass after that,
                // because 16 / 1.5 truncates to 10 and the floor holds it there.
                int greenMatterRequired = 16;
                // Each pass pairs one AddBlocks call with one UpgradeHelm call on the same child
                // index that was just bought.
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(1).gameObject);
                    // Divides by 1.5, truncates toward zero with the int cast, and keeps the
                    // result only if it is strictly greater than 10. Otherwise the amount becomes
                    // 10. Because the value never drops below 10, a long run of upgrades keeps
                    // passing 10 per step once the ladder bottoms out. The quotient is computed
                    // twice, once for the test and once for the value, and both computations give
                    // the same result.
                    greenMatterRequired  = (int)(greenMatterRequired / 1.5f) > 10 ? (int)(greenMatterRequired / 1.5f) : 10;
                }
                break;
            // Yellow is tier 2, with a purchase of 50 and upgrade amounts of 33, 22, 14 and then
            // 10 from the fourth upgrade on.
            case "Yellow_Helm(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(2).gameObject);
                int yellowMatterRequired = 33;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(2).gameObject);
                    // Worked step: 14 / 1.5 is 9.33, which truncates to 9. Since 9 is not above
                    // 10, the floor sets the amount to 10.
                    yellowMatterRequired = (int)(yellowMatterRequired / 1.5f) > 10 ? (int)(yellowMatterRequired / 1.5f) : 10;
                }
                break;
            // Orange is tier 3, with a purchase of 100 and upgrade amounts of 66, 44, 29, 19, 12
            // and then 10.
            case "Orange_Helm(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(3).gameObject);
                int orangeMatterRequired = 66;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(3).gameObject);
                    // 44 / 1.5 is 29.33, which truncates to 29. 29 / 1.5 is 19.33, which truncates
                    // to 19. Truncation, not rounding, shapes each step of the ladder.
                    orangeMatterRequired = (int)(orangeMatterRequired / 1.5f) > 10 ? (int)(orangeMatterRequired / 1.5f) : 10;
                }
                break;
            // Red is tier 4, with upgrade amounts of 133, 88, 58, 38, 25, 16 and then 10. A saved
            // count of 3 gives AddBlocks calls of 200, 133, 88 and 58, passing 479 Red_Matter in
            // total.
            case "Red_Helm(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(4).gameObject);
                int redMatterRequired = 133;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(4).gameObject);
                    redMatterRequired = (int)(redMatterRequired / 1.5f) > 10 ? (int)(redMatterRequired / 1.5f) : 10;
                }
                break;
            // Dragon is tier 5, with a purchase of 250 and upgrade amounts of 166, 110, 73, 48,
            // 32, 21, 14 and then 10.
            case "Dragon_Helm(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(5).gameObject);
                int dragonMatterRequired = 166;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(5).gameObject);
                    dragonMatterRequired = (int)(dragonMatterRequired / 1.5f) > 10 ? (int)(dragonMatterRequired / 1.5f) : 10;
                }
                break;
            // Diamond is tier 6, with a purchase of 500 and upgrade amounts of 333, 222, 148, 98,
            // 65, 43, 28, 18, 12 and then 10.
            case "Diamond_Helm(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(6).gameObject);
                int diamondMatterRequired = 333;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(6).gameObject);
                    diamondMatterRequired = (int)(diamondMatterRequired / 1.5f) > 10 ? (int)(diamondMatterRequired / 1.5f) : 10;
                }
                break;
            // White is tier 7, with a purchase of 750. 500 / 1.5 truncates to 333, so from its
            // second upgrade on it passes the same amounts as Diamond: 333, 222, 148 and so on.
            case "White_Helm(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(7).gameObject);
                int whiteMatterRequired = 500;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(7).gameObject);
                    whiteMatterRequired = (int)(whiteMatterRequired / 1.5f) > 10 ? (int)(whiteMatterRequired / 1.5f) : 10;
                }
                break;
            // Black is tier 8 and the last single-colour helm, with a purchase of 1000 and upgrade
            // amounts of 666, 444, 296, 197, 131, 87, 58, 38, 25, 16 and then 10.
            case "Black_Helm(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(8).gameObject);
                int blackMatterRequired = 666;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(8).gameObject);
                    blackMatterRequired = (int)(blackMatterRequired / 1.5f) > 10 ? (int)(blackMatterRequired / 1.5f) : 10;
                }
                break;
            // Full_Grey is child 9, the first of the nine Full_ tiers at indices 9 to 17. It uses
            // the same Grey_Matter as the starter helm, but with the Black tier's numbers: a
            // purchase of 1000 and a ladder starting at 666.
            case "Full_Grey_Helm(Clone)":
                playerScript.AddBlocks("Grey_Matter", 1000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(9).gameObject);
                // The name carries a 2 because all case sections of one switch share a single
                // declaration space in C#. greenMatterRequired and the other single-colour names
                // already exist in this switch, so each Full_ tier needs its own name.
                int greyMatterRequired2 = 666;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(9).gameObject);
                    greyMatterRequired2 = (int)(greyMatterRequired2 / 1.5f) > 10 ? (int)(greyMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Green upgrade amounts are 833, 555, 370, 246, 164, 109, 72, 48, 32, 21, 14 and
            // then 10, so the ladder reaches its floor on the twelfth upgrade.
            case "Full_Green_Helm(Clone)":
                playerScript.AddBlocks("Green_Matter", 1250);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(10).gameObject);
                int greenMatterRequired2 = 833;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(10).gameObject);
                    greenMatterRequired2 = (int)(greenMatterRequired2 / 1.5f) > 10 ? (int)(greenMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Yellow starts at 1000. 1000 / 1.5 truncates to 666, so after its first upgrade
            // it follows the Black ladder: 666, 444, 296 and so on.
            case "Full_Yellow_Helm(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(11).gameObject);
                int yellowMatterRequired2 = 1000;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(11).gameObject);
                    yellowMatterRequired2 = (int)(yellowMatterRequired2 / 1.5f) > 10 ? (int)(yellowMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Orange amounts are 1166, 777, 518, 345, 230, 153, 102, 68, 45, 30, 20, 13 and
            // then 10. This is the longest ladder here before the floor applies.
            case "Full_Orange_Helm(Clone)":
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(12).gameObject);
                int orangeMatterRequired2 = 1166;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(12).gameObject);
                    orangeMatterRequired2 = (int)(orangeMatterRequired2 / 1.5f) > 10 ? (int)(orangeMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Red has a purchase of 2000 and upgrade amounts of 1333, 888, 592, 394, 262 and
            // onward down to 10.
            case "Full_Red_Helm(Clone)":
                playerScript.AddBlocks("Red_Matter", 2000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(13).gameObject);
                int redMatterRequired2 = 1333;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(13).gameObject);
                    redMatterRequired2 = (int)(redMatterRequired2 / 1.5f) > 10 ? (int)(redMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Dragon has a purchase of 2500 and upgrade amounts of 1666, 1110, 740, 493 and
            // onward down to 10.
            case "Full_Dragon_Helm(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(14).gameObject);
                int dragonMatterRequired2 = 1666;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(14).gameObject);
                    dragonMatterRequired2 = (int)(dragonMatterRequired2 / 1.5f) > 10 ? (int)(dragonMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Diamond has a purchase of 5000 and upgrade amounts of 3333, 2222, 1481, 987 and
            // onward down to 10.
            case "Full_Diamond_Helm(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 5000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(15).gameObject);
                int diamondMatterRequired2 = 3333;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(15).gameObject);
                    diamondMatterRequired2 = (int)(diamondMatterRequired2 / 1.5f) > 10 ? (int)(diamondMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_White has a purchase of 7500 and a ladder starting at 5000. 5000 / 1.5
            // truncates to 3333, so it then follows the Full_Diamond amounts.
            case "Full_White_Helm(Clone)":
                playerScript.AddBlocks("White_Matter", 7500);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(16).gameObject);
                int whiteMatterRequired2 = 5000;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(16).gameObject);
                    whiteMatterRequired2 = (int)(whiteMatterRequired2 / 1.5f) > 10 ? (int)(whiteMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Black uses child 17, the highest index any switch reads, so the Helms container
            // needs at least 18 children. The ladder runs 6666, 4444, 2962, 1974 and onward down
            // to 10.
            case "Full_Black_Helm(Clone)":
                playerScript.AddBlocks("Black_Matter", 10000);
                BuyHelm(GameObject.Find("Helms").transform.GetChild(17).gameObject);
                int blackMatterRequired2 = 6666;
                for (int i = 1; i <= helmUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired2);
                    UpgradeHelm(GameObject.Find("Helms").transform.GetChild(17).gameObject);
                    blackMatterRequired2 = (int)(blackMatterRequired2 / 1.5f) > 10 ? (int)(blackMatterRequired2 / 1.5f) : 10;
                }
                // The switch has no default section, so an unknown helm name passes straight
                // through with no AddBlocks or Buy call, and restoring continues with the chest
                // plate.
                break;
        }

        // Logs the raw saved name before matching, so names that match no case still appear in the
        // log.
        Debug.Log(currentChestplate);

        // Uses the same tier order, child indices 0 to 17, matter types and amounts as the helm
        // switch, applied to the ChestPlates container with BuyChestPlate and UpgradeChestPlate.
        // This is a separate switch block, so its case-local names can repeat those used in the
        // helm switch.
        switch (currentChestplate)
        {
            // The match is case-sensitive and the keys are spelled ChestPlate with a capital P. A
            // saved value spelled Chestplate would match none of these cases.
            case "Grey_ChestPlate":
                // The loop is bounded by chestPlateUpgrade, not by the helm count. Each slot's
                // upgrades are independent of the other slots.
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", 10);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(0).gameObject);
                    Debug.Log("ChestPlate Upgraded");
                }
                break;
            // Child 1 of ChestPlates receives a purchase of 25 Green_Matter, followed by upgrades
            // of 16 and then 10 each, exactly as for the green helm.
            case "Green_ChestPlate(Clone)":
                playerScript.AddBlocks("Green_Matter", 25);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(1).gameObject);
                int greenMatterRequired = 16;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(1).gameObject);
                    // This is the same clamp as in the helm loops. Changing the divisor or the
                    // floor here without changing the other slots would make the chest plate
                    // ladders differ from the rest.
                    greenMatterRequired = (int)(greenMatterRequired / 1.5f) > 10 ? (int)(greenMatterRequired / 1.5f) : 10;
                }
                break;
            case "Yellow_ChestPlate(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(2).gameObject);
                int yellowMatterRequired = 33;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(2).gameObject);
                    yellowMatterRequired = (int)(yellowMatterRequired / 1.5f) > 10 ? (int)(yellowMatterRequired / 1.5f) : 10;
                }
                break;
            // Orange chest plate upgrades pass 66, 44, 29, 19, 12 and then 10.
            case "Orange_ChestPlate(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(3).gameObject);
                int orangeMatterRequired = 66;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(3).gameObject);
                    orangeMatterRequired = (int)(orangeMatterRequired / 1.5f) > 10 ? (int)(orangeMatterRequired / 1.5f) : 10;
                }
                break;
            case "Red_ChestPlate(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(4).gameObject);
                int redMatterRequired = 133;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(4).gameObject);
                    redMatterRequired = (int)(redMatterRequired / 1.5f) > 10 ? (int)(redMatterRequired / 1.5f) : 10;
                }
                break;
            case "Dragon_ChestPlate(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(5).gameObject);
                int dragonMatterRequired = 166;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(5).gameObject);
                    dragonMatterRequired = (int)(dragonMatterRequired / 1.5f) > 10 ? (int)(dragonMatterRequired / 1.5f) : 10;
                }
                break;
            // Diamond chest plate upgrades pass 333, 222, 148, 98, 65, 43, 28, 18, 12 and then 10.
            case "Diamond_ChestPlate(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(6).gameObject);
                int diamondMatterRequired = 333;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(6).gameObject);
                    diamondMatterRequired = (int)(diamondMatterRequired / 1.5f) > 10 ? (int)(diamondMatterRequired / 1.5f) : 10;
                }
                break;
            case "White_ChestPlate(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(7).gameObject);
                int whiteMatterRequired = 500;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(7).gameObject);
                    whiteMatterRequired = (int)(whiteMatterRequired / 1.5f) > 10 ? (int)(whiteMatterRequired / 1.5f) : 10;
                }
                break;
            case "Black_ChestPlate(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(8).gameObject);
                int blackMatterRequired = 666;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(8).gameObject);
                    blackMatterRequired = (int)(blackMatterRequired / 1.5f) > 10 ? (int)(blackMatterRequired / 1.5f) : 10;
                }
                break;
            // Full_Grey_ChestPlate is child 9. It uses Grey_Matter with the Black tier's purchase
            // of 1000 and a ladder starting at 666.
            case "Full_Grey_ChestPlate(Clone)":
                playerScript.AddBlocks("Grey_Matter", 1000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(9).gameObject);
                // The suffixed name is needed for the same shared-scope reason as in the helm
                // switch, since greyMatterRequired2 and its siblings all sit in one switch block.
                int greyMatterRequired2 = 666;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(9).gameObject);
                    greyMatterRequired2 = (int)(greyMatterRequired2 / 1.5f) > 10 ? (int)(greyMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Full_Green_ChestPlate(Clone)":
                playerScript.AddBlocks("Green_Matter", 1250);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(10).gameObject);
                int greenMatterRequired2 = 833;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(10).gameObject);
                    greenMatterRequired2 = (int)(greenMatterRequired2 / 1.5f) > 10 ? (int)(greenMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Full_Yellow_ChestPlate(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(11).gameObject);
                int yellowMatterRequired2 = 1000;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(11).gameObject);
                    yellowMatterRequired2 = (int)(yellowMatterRequired2 / 1.5f) > 10 ? (int)(yellowMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Full_Orange_ChestPlate(Clone)":
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(12).gameObject);
                int orangeMatterRequired2 = 1166;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(12).gameObject);
                    orangeMatterRequired2 = (int)(orangeMatterRequired2 / 1.5f) > 10 ? (int)(orangeMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Full_Red_ChestPlate(Clone)":
                playerScript.AddBlocks("Red_Matter", 2000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(13).gameObject);
                int redMatterRequired2 = 1333;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(13).gameObject);
                    redMatterRequired2 = (int)(redMatterRequired2 / 1.5f) > 10 ? (int)(redMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Full_Dragon_ChestPlate(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(14).gameObject);
                int dragonMatterRequired2 = 1666;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(14).gameObject);
                    dragonMatterRequired2 = (int)(dragonMatterRequired2 / 1.5f) > 10 ? (int)(dragonMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Full_Diamond chest plate upgrades pass 3333, 2222, 1481, 987 and onward down to 10.
            case "Full_Diamond_ChestPlate(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 5000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(15).gameObject);
                int diamondMatterRequired2 = 3333;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(15).gameObject);
                    diamondMatterRequired2 = (int)(diamondMatterRequired2 / 1.5f) > 10 ? (int)(diamondMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Full_White_ChestPlate(Clone)":
                playerScript.AddBlocks("White_Matter", 7500);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(16).gameObject);
                int whiteMatterRequired2 = 5000;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(16).gameObject);
                    whiteMatterRequired2 = (int)(whiteMatterRequired2 / 1.5f) > 10 ? (int)(whiteMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Child 17 is the last index read from ChestPlates, so that container also needs at
            // least 18 children in tier order.
            case "Full_Black_ChestPlate(Clone)":
                playerScript.AddBlocks("Black_Matter", 10000);
                BuyChestPlate(GameObject.Find("ChestPlates").transform.GetChild(17).gameObject);
                int blackMatterRequired2 = 6666;
                for (int i = 1; i <= chestPlateUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired2);
                    UpgradeChestPlate(GameObject.Find("ChestPlates").transform.GetChild(17).gameObject);
                    blackMatterRequired2 = (int)(blackMatterRequired2 / 1.5f) > 10 ? (int)(blackMatterRequired2 / 1.5f) : 10;
                }
                // An unmatched chest plate name does nothing, and control moves on to the pants.
                break;
        }

        // Pants have only the starter tier and the eight single-colour tiers, at child indices 0
        // to 8, so this container needs only 9 children. A Full_ pants name matches no case here
        // and restores nothing.
        switch (currentPants)
        {
            // Grey_Pants has no Buy call and passes a flat 10 Grey_Matter per upgrade, bounded by
            // pantsUpgrade.
            case "Grey_Pants":
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", 10);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(0).gameObject);
                    Debug.Log("Pants Upgraded");
                }
                break;
            // Green pants pass 25 to AddBlocks and call BuyPants on child 1, then pass upgrade
            // amounts of 16 and then 10.
            case "Green_Pants(Clone)":
                playerScript.AddBlocks("Green_Matter", 25);
                BuyPants(GameObject.Find("Pants").transform.GetChild(1).gameObject);
                int greenMatterRequired = 16;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(1).gameObject);
                    greenMatterRequired = (int)(greenMatterRequired / 1.5f) > 10 ? (int)(greenMatterRequired / 1.5f) : 10;
                }
                break;
            case "Yellow_Pants(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyPants(GameObject.Find("Pants").transform.GetChild(2).gameObject);
                int yellowMatterRequired = 33;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(2).gameObject);
                    yellowMatterRequired = (int)(yellowMatterRequired / 1.5f) > 10 ? (int)(yellowMatterRequired / 1.5f) : 10;
                }
                break;
            // Orange pants follow the 100 purchase and the 66, 44, 29, 19, 12, 10 ladder.
            case "Orange_Pants(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                BuyPants(GameObject.Find("Pants").transform.GetChild(3).gameObject);
                int orangeMatterRequired = 66;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(3).gameObject);
                    orangeMatterRequired = (int)(orangeMatterRequired / 1.5f) > 10 ? (int)(orangeMatterRequired / 1.5f) : 10;
                }
                break;
            case "Red_Pants(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuyPants(GameObject.Find("Pants").transform.GetChild(4).gameObject);
                int redMatterRequired = 133;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(4).gameObject);
                    redMatterRequired = (int)(redMatterRequired / 1.5f) > 10 ? (int)(redMatterRequired / 1.5f) : 10;
                }
                break;
            case "Dragon_Pants(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyPants(GameObject.Find("Pants").transform.GetChild(5).gameObject);
                int dragonMatterRequired = 166;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(5).gameObject);
                    dragonMatterRequired = (int)(dragonMatterRequired / 1.5f) > 10 ? (int)(dragonMatterRequired / 1.5f) : 10;
                }
                break;
            // Diamond pants follow the 500 purchase and the ladder that starts at 333.
            case "Diamond_Pants(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuyPants(GameObject.Find("Pants").transform.GetChild(6).gameObject);
                int diamondMatterRequired = 333;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(6).gameObject);
                    diamondMatterRequired = (int)(diamondMatterRequired / 1.5f) > 10 ? (int)(diamondMatterRequired / 1.5f) : 10;
                }
                break;
            case "White_Pants(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuyPants(GameObject.Find("Pants").transform.GetChild(7).gameObject);
                int whiteMatterRequired = 500;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(7).gameObject);
                    whiteMatterRequired = (int)(whiteMatterRequired / 1.5f) > 10 ? (int)(whiteMatterRequired / 1.5f) : 10;
                }
                break;
            // Black pants, at child 8, are the highest pants tier matched. The ladder runs 666,
            // 444, 296 and onward to 10.
            case "Black_Pants(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuyPants(GameObject.Find("Pants").transform.GetChild(8).gameObject);
                int blackMatterRequired = 666;
                for (int i = 1; i <= pantsUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired);
                    UpgradePants(GameObject.Find("Pants").transform.GetChild(8).gameObject);
                    blackMatterRequired = (int)(blackMatterRequired / 1.5f) > 10 ? (int)(blackMatterRequired / 1.5f) : 10;
                }
                // After this break the pants slot is finished. An unknown pants name leaves it
                // untouched.
                break;
        }

        // Swords cover 18 tiers like helms, but tiers 9 to 17 are keyed with a _2 suffix, such as
        // Grey_Sword_2, rather than a Full_ prefix. Their purchase and upgrade amounts match the
        // helm Full_ tiers one for one.
        switch (currentSword)
        {
            // The starter sword key has no (Clone) suffix and no Buy call. Each of the
            // swordUpgrade passes uses a flat 10 Grey_Matter.
            case "Grey_Sword":
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", 10);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(0).gameObject);
                    Debug.Log("Sword Upgraded");
                }
                break;
            // Green sword purchase and ladder match the green helm: 25, then 16, then 10.
            case "Green_Sword(Clone)":
                playerScript.AddBlocks("Green_Matter", 25);
                BuySword(GameObject.Find("Swords").transform.GetChild(1).gameObject);
                int greenMatterRequired = 16;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(1).gameObject);
                    greenMatterRequired = (int)(greenMatterRequired / 1.5f) > 10 ? (int)(greenMatterRequired / 1.5f) : 10;
                }
                break;
            case "Yellow_Sword(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuySword(GameObject.Find("Swords").transform.GetChild(2).gameObject);
                int yellowMatterRequired = 33;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(2).gameObject);
                    yellowMatterRequired = (int)(yellowMatterRequired / 1.5f) > 10 ? (int)(yellowMatterRequired / 1.5f) : 10;
                }
                break;
            case "Orange_Sword(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                BuySword(GameObject.Find("Swords").transform.GetChild(3).gameObject);
                int orangeMatterRequired = 66;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(3).gameObject);
                    orangeMatterRequired = (int)(orangeMatterRequired / 1.5f) > 10 ? (int)(orangeMatterRequired / 1.5f) : 10;
                }
                break;
            case "Red_Sword(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuySword(GameObject.Find("Swords").transform.GetChild(4).gameObject);
                int redMatterRequired = 133;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(4).gameObject);
                    redMatterRequired = (int)(redMatterRequired / 1.5f) > 10 ? (int)(redMatterRequired / 1.5f) : 10;
                }
                break;
            case "Dragon_Sword(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuySword(GameObject.Find("Swords").transform.GetChild(5).gameObject);
                int dragonMatterRequired = 166;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(5).gameObject);
                    dragonMatterRequired = (int)(dragonMatterRequired / 1.5f) > 10 ? (int)(dragonMatterRequired / 1.5f) : 10;
                }
                break;
            case "Diamond_Sword(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuySword(GameObject.Find("Swords").transform.GetChild(6).gameObject);
                int diamondMatterRequired = 333;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(6).gameObject);
                    diamondMatterRequired = (int)(diamondMatterRequired / 1.5f) > 10 ? (int)(diamondMatterRequired / 1.5f) : 10;
                }
                break;
            case "White_Sword(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuySword(GameObject.Find("Swords").transform.GetChild(7).gameObject);
                int whiteMatterRequired = 500;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(7).gameObject);
                    whiteMatterRequired = (int)(whiteMatterRequired / 1.5f) > 10 ? (int)(whiteMatterRequired / 1.5f) : 10;
                }
                break;
            case "Black_Sword(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuySword(GameObject.Find("Swords").transform.GetChild(8).gameObject);
                int blackMatterRequired = 666;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(8).gameObject);
                    blackMatterRequired = (int)(blackMatterRequired / 1.5f) > 10 ? (int)(blackMatterRequired / 1.5f) : 10;
                }
                break;
            // Grey_Sword_2 is child 9. It uses Grey_Matter with a purchase of 1000 and upgrades of
            // 666, 444, 296 and onward to 10. The _2 in the key has nothing to do with the 2 on
            // the local variable, which exists only for the switch's shared scope.
            case "Grey_Sword_2(Clone)":
                playerScript.AddBlocks("Grey_Matter", 1000);
                BuySword(GameObject.Find("Swords").transform.GetChild(9).gameObject);
                int greyMatterRequired2 = 666;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(9).gameObject);
                    greyMatterRequired2 = (int)(greyMatterRequired2 / 1.5f) > 10 ? (int)(greyMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Green_Sword_2 passes 1250, then upgrades of 833, 555, 370 and onward to 10.
            case "Green_Sword_2(Clone)":
                playerScript.AddBlocks("Green_Matter", 1250);
                BuySword(GameObject.Find("Swords").transform.GetChild(10).gameObject);
                int greenMatterRequired2 = 833;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(10).gameObject);
                    greenMatterRequired2 = (int)(greenMatterRequired2 / 1.5f) > 10 ? (int)(greenMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Yellow_Sword_2(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuySword(GameObject.Find("Swords").transform.GetChild(11).gameObject);
                int yellowMatterRequired2 = 1000;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(11).gameObject);
                    yellowMatterRequired2 = (int)(yellowMatterRequired2 / 1.5f) > 10 ? (int)(yellowMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Orange_Sword_2(Clone)":
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuySword(GameObject.Find("Swords").transform.GetChild(12).gameObject);
                int orangeMatterRequired2 = 1166;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(12).gameObject);
                    orangeMatterRequired2 = (int)(orangeMatterRequired2 / 1.5f) > 10 ? (int)(orangeMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Red_Sword_2(Clone)":
                playerScript.AddBlocks("Red_Matter", 2000);
                BuySword(GameObject.Find("Swords").transform.GetChild(13).gameObject);
                int redMatterRequired2 = 1333;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(13).gameObject);
                    redMatterRequired2 = (int)(redMatterRequired2 / 1.5f) > 10 ? (int)(redMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Dragon_Sword_2(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuySword(GameObject.Find("Swords").transform.GetChild(14).gameObject);
                int dragonMatterRequired2 = 1666;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(14).gameObject);
                    dragonMatterRequired2 = (int)(dragonMatterRequired2 / 1.5f) > 10 ? (int)(dragonMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Diamond_Sword_2 passes 5000, then upgrades of 3333, 2222, 1481 and onward to 10.
            case "Diamond_Sword_2(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 5000);
                BuySword(GameObject.Find("Swords").transform.GetChild(15).gameObject);
                int diamondMatterRequired2 = 3333;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(15).gameObject);
                    diamondMatterRequired2 = (int)(diamondMatterRequired2 / 1.5f) > 10 ? (int)(diamondMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "White_Sword_2(Clone)":
                playerScript.AddBlocks("White_Matter", 7500);
                BuySword(GameObject.Find("Swords").transform.GetChild(16).gameObject);
                int whiteMatterRequired2 = 5000;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(16).gameObject);
                    whiteMatterRequired2 = (int)(whiteMatterRequired2 / 1.5f) > 10 ? (int)(whiteMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Black_Sword_2 reads child 17 of Swords, so that container needs at least 18 children
            // in this order.
            case "Black_Sword_2(Clone)":
                playerScript.AddBlocks("Black_Matter", 10000);
                BuySword(GameObject.Find("Swords").transform.GetChild(17).gameObject);
                int blackMatterRequired2 = 6666;
                for (int i = 1; i <= swordUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired2);
                    UpgradeSword(GameObject.Find("Swords").transform.GetChild(17).gameObject);
                    blackMatterRequired2 = (int)(blackMatterRequired2 / 1.5f) > 10 ? (int)(blackMatterRequired2 / 1.5f) : 10;
                }
                // An unmatched sword name restores nothing, and control moves on to the pickaxe.
                break;
        }

        // The pickaxe slot runs last. Any exception thrown in an earlier slot, such as a missing
        // container or child, ends the method before this switch runs. The layout mirrors the
        // sword switch, including the _2 keys for tiers 9 to 17, and applies to the Pickaxes
        // container through BuyPickaxe and UpgradePickaxe.
        switch (currentPickaxe)
        {
            // Grey_Pickaxe has no Buy call and passes a flat 10 Grey_Matter for each of the
            // pickaxeUpgrade passes.
            case "Grey_Pickaxe":
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", 10);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(0).gameObject);
                    Debug.Log("Pickaxe Upgraded");
                }
                break;
            // Green pickaxe passes 25, then upgrades of 16 and then 10, on child 1.
            case "Green_Pickaxe(Clone)":
                playerScript.AddBlocks("Green_Matter", 25);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(1).gameObject);
                int greenMatterRequired = 16;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(1).gameObject);
                    greenMatterRequired = (int)(greenMatterRequired / 1.5f) > 10 ? (int)(greenMatterRequired / 1.5f) : 10;
                }
                break;
            case "Yellow_Pickaxe(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 50);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(2).gameObject);
                int yellowMatterRequired = 33;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(2).gameObject);
                    yellowMatterRequired = (int)(yellowMatterRequired / 1.5f) > 10 ? (int)(yellowMatterRequired / 1.5f) : 10;
                }
                break;
            case "Orange_Pickaxe(Clone)":
                playerScript.AddBlocks("Orange_Matter", 100);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(3).gameObject);
                int orangeMatterRequired = 66;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(3).gameObject);
                    orangeMatterRequired = (int)(orangeMatterRequired / 1.5f) > 10 ? (int)(orangeMatterRequired / 1.5f) : 10;
                }
                break;
            case "Red_Pickaxe(Clone)":
                playerScript.AddBlocks("Red_Matter", 200);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(4).gameObject);
                int redMatterRequired = 133;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(4).gameObject);
                    redMatterRequired = (int)(redMatterRequired / 1.5f) > 10 ? (int)(redMatterRequired / 1.5f) : 10;
                }
                break;
            case "Dragon_Pickaxe(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 250);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(5).gameObject);
                int dragonMatterRequired = 166;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(5).gameObject);
                    dragonMatterRequired = (int)(dragonMatterRequired / 1.5f) > 10 ? (int)(dragonMatterRequired / 1.5f) : 10;
                }
                break;
            case "Diamond_Pickaxe(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(6).gameObject);
                int diamondMatterRequired = 333;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(6).gameObject);
                    diamondMatterRequired = (int)(diamondMatterRequired / 1.5f) > 10 ? (int)(diamondMatterRequired / 1.5f) : 10;
                }
                break;
            case "White_Pickaxe(Clone)":
                playerScript.AddBlocks("White_Matter", 750);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(7).gameObject);
                int whiteMatterRequired = 500;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(7).gameObject);
                    whiteMatterRequired = (int)(whiteMatterRequired / 1.5f) > 10 ? (int)(whiteMatterRequired / 1.5f) : 10;
                }
                break;
            case "Black_Pickaxe(Clone)":
                playerScript.AddBlocks("Black_Matter", 1000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(8).gameObject);
                int blackMatterRequired = 666;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(8).gameObject);
                    blackMatterRequired = (int)(blackMatterRequired / 1.5f) > 10 ? (int)(blackMatterRequired / 1.5f) : 10;
                }
                break;
            // Grey_Pickaxe_2 is child 9, with a purchase of 1000 Grey_Matter and upgrades starting
            // at 666. It shares a matter type with the starter pickaxe but not its flat amount.
            case "Grey_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Grey_Matter", 1000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(9).gameObject);
                int greyMatterRequired2 = 666;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Grey_Matter", greyMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(9).gameObject);
                    greyMatterRequired2 = (int)(greyMatterRequired2 / 1.5f) > 10 ? (int)(greyMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Green_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Green_Matter", 1250);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(10).gameObject);
                int greenMatterRequired2 = 833;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Green_Matter", greenMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(10).gameObject);
                    greenMatterRequired2 = (int)(greenMatterRequired2 / 1.5f) > 10 ? (int)(greenMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Yellow_Pickaxe_2 passes 1500, then upgrades of 1000, 666, 444 and onward to 10.
            case "Yellow_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Yellow_Matter", 1500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(11).gameObject);
                int yellowMatterRequired2 = 1000;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Yellow_Matter", yellowMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(11).gameObject);
                    yellowMatterRequired2 = (int)(yellowMatterRequired2 / 1.5f) > 10 ? (int)(yellowMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Orange_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Orange_Matter", 1750);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(12).gameObject);
                int orangeMatterRequired2 = 1166;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Orange_Matter", orangeMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(12).gameObject);
                    orangeMatterRequired2 = (int)(orangeMatterRequired2 / 1.5f) > 10 ? (int)(orangeMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Red_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Red_Matter", 2000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(13).gameObject);
                int redMatterRequired2 = 1333;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Red_Matter", redMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(13).gameObject);
                    redMatterRequired2 = (int)(redMatterRequired2 / 1.5f) > 10 ? (int)(redMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "Dragon_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Dragon_Matter", 2500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(14).gameObject);
                int dragonMatterRequired2 = 1666;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Dragon_Matter", dragonMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(14).gameObject);
                    dragonMatterRequired2 = (int)(dragonMatterRequired2 / 1.5f) > 10 ? (int)(dragonMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Diamond_Pickaxe_2 passes 5000, then upgrades of 3333, 2222, 1481 and onward to 10.
            case "Diamond_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Diamond_Matter", 5000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(15).gameObject);
                int diamondMatterRequired2 = 3333;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Diamond_Matter", diamondMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(15).gameObject);
                    diamondMatterRequired2 = (int)(diamondMatterRequired2 / 1.5f) > 10 ? (int)(diamondMatterRequired2 / 1.5f) : 10;
                }
                break;
            case "White_Pickaxe_2(Clone)":
                playerScript.AddBlocks("White_Matter", 7500);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(16).gameObject);
                int whiteMatterRequired2 = 5000;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("White_Matter", whiteMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(16).gameObject);
                    whiteMatterRequired2 = (int)(whiteMatterRequired2 / 1.5f) > 10 ? (int)(whiteMatterRequired2 / 1.5f) : 10;
                }
                break;
            // Black_Pickaxe_2 reads child 17 of Pickaxes, so that container needs at least 18
            // children. Its purchase of 10000 is the largest single amount passed anywhere in this
            // method.
            case "Black_Pickaxe_2(Clone)":
                playerScript.AddBlocks("Black_Matter", 10000);
                BuyPickaxe(GameObject.Find("Pickaxes").transform.GetChild(17).gameObject);
                int blackMatterRequired2 = 6666;
                for (int i = 1; i <= pickaxeUpgrade; i++)
                {
                    playerScript.AddBlocks("Black_Matter", blackMatterRequired2);
                    UpgradePickaxe(GameObject.Find("Pickaxes").transform.GetChild(17).gameObject);
                    // Worked steps: 6666 / 1.5 = 4444, and 4444 / 1.5 = 2962.67, which truncates
                    // to 2962. Around ten more steps bring the amount to the floor of 10.
                    blackMatterRequired2 = (int)(blackMatterRequired2 / 1.5f) > 10 ? (int)(blackMatterRequired2 / 1.5f) : 10;
                }
                // This is the last slot. After it the method returns with no result, and any slot
                // whose name matched no case stays as it was before the call.
                break;
        }
    }
}
