/*
 * Sells swords from shop entries. The clicked entry's GameObject name picks a sword prefab from
 * swords and the balance in playerScript.blocks that pays for it. Rainbow_Matter pays the whole
 * price when that balance falls short. A purchase flips the entry's child objects and recomputes
 * playerScript.attackDamage from the prefab. It then swaps the sword held under the player's fifth
 * child, debits one balance, refreshes its HUD Text, rewrites the entry's price label, recolours
 * hud_Sword and resets currentSwordUpgrade. All thirty-four purchase branches run these steps in
 * this order, with one extra log line in the Orange_Matter case.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Shop : MonoBehaviour
{
    /// <summary>
    /// Buys the sword tied to the clicked shop entry. The entry needs at least five children: child
    /// 2 and child 4 are objects whose active states are swapped on purchase, and child 3 carries a
    /// UI Text holding the price. If neither the matching balance nor Rainbow_Matter covers the
    /// price, nothing changes and the method returns with no feedback. A name that matches no case
    /// also changes nothing, but only after the price has already been parsed.
    /// </summary>
    public void BuySword(GameObject item)
    {
        // The entry name does two jobs. It selects the switch case, and for the eight first-tier
        // cases it is also the key into playerScript.blocks. The _2 cases instead use literal keys
        // without the suffix.
        string matter = item.name;
        // Reads the price from the Text on child 3 after dropping its first character. int.Parse
        // accepts surrounding whitespace, so a label written later by this method as "x 20"
        // becomes " 20" after Substring(1) and parses to 20. Empty text throws from Substring and
        // non-numeric text throws FormatException, both before any state is touched.
        int swordPrice = int.Parse(item.transform.GetChild(3).gameObject.GetComponent<Text>().text.Substring(1));
        // Each name maps to a fixed swords index. Green through Black use 1 to 8, Grey_Matter_2
        // uses 9, and Green_Matter_2 through Black_Matter_2 use 10 to 17. Index 0 is never read
        // here.
        switch (matter)
        {
            // Green_Matter grants swords[1]. It is the only case that hides objects on the
            // parent's first child directly. Every other case calls SetPreviousButtons at that
            // step.
            case "Green_Matter":

                // The entry's own currency is tried first. The <= comparison lets an exact balance
                // pay. For example, price 20 with Green_Matter at 20 passes and leaves 0, while a
                // balance of 19 moves on to the Rainbow_Matter check.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    // Hides child 2 of the clicked entry. Its child 4 is shown a few steps later,
                    // which gives the entry its after-purchase look.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // GetChild(0) of the parent is whichever entry sits first under the same
                    // container, possibly item itself. That entry's children 2 and 4 are both
                    // deactivated here and on the next line.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    // This must come after the two hides above. When item is itself the parent's
                    // first child, the previous line has just hidden item's child 4, and only this
                    // later call turns it back on.
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Damage is read from the prefab's Sword component rather than the spawned
                    // copy, so its place before Destroy and Instantiate does not change the
                    // result. Non-TANK classes add the truncated product of base damage and
                    // playerClassMultiplier, while TANK keeps the base only. Example: base 12 with
                    // multiplier 0.5 gives 12 + 6 = 18, or 12 for a TANK. Base 9 with 0.25 gives 9
                    // + 2 = 11, because 2.25 truncates to 2.
                    playerScript.attackDamage = swords[1].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[1].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    // Removes the sword currently held as the first child of the player's fifth
                    // child. Unity defers Destroy to the end of the frame, so the old object stays
                    // child 0 for the rest of this call. If that holder has no child, GetChild(0)
                    // throws: the buttons and attackDamage have already changed, but no currency
                    // has been debited.
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // Clones the prefab under the holder, rotated 45 degrees about z. MAGE players
                    // get the world spawn point raised by 0.02, while every other class spawns at
                    // the holder's exact position. Instantiate returns the clone's Sword
                    // component, so the result can be used directly.
                    Sword sword = Instantiate(
                        swords[1],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    // Sets the clone's position in the holder's local space. x keeps what
                    // Instantiate produced, z becomes 0, and y becomes 0 for MAGE or -0.09 for
                    // others. Because this runs after Instantiate, the final local y comes from
                    // here and not from the world offset given above.
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    // Runs on the new instance once it is parented and placed, and before any
                    // balance changes.
                    SetSwordSprite(sword);

                    // Debits the same key that passed the affordability check; here matter is
                    // "Green_Matter". Because the check used <=, the balance cannot drop below
                    // zero through this path for a non-negative price.
                    playerScript.blocks[matter] -= swordPrice;
                    // Refreshes the Green_Matter HUD counter from the new balance. For example, 50
                    // minus a price of 20 shows "x 30".
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    // Rewrites the price label as "x " plus the old price divided by 1.5,
                    // truncated, with a floor of 10. Examples: 45 becomes 30, 25 becomes 16 (16.67
                    // truncated), and 12 becomes 10 because 8 is below the floor. A price already
                    // under 10, such as 7, is raised to 10. The next call reads this value back
                    // through Substring(1).
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // Copies the tint from swords[1]'s SpriteRenderer onto hud_Sword, taking the
                    // prefab's colour rather than the clone's.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[1].GetComponent<SpriteRenderer>().color;

                    // Once a new sword is bought, currentSwordUpgrade starts again from 0.
                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Reached only when Green_Matter is short. Rainbow_Matter then pays the full
                    // price, never a split between the two. Example: price 20 with Green_Matter 15
                    // and Rainbow_Matter 25 buys here, leaving Green_Matter at 15 and
                    // Rainbow_Matter at 5. If Rainbow_Matter is also below 20, nothing happens.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Same direct hide of the parent's first entry as in the Green_Matter branch,
                    // again followed by showing item's child 4 last.
                    item.transform.parent.GetChild(0).GetChild(2).gameObject.SetActive(false);
                    item.transform.parent.GetChild(0).GetChild(4).gameObject.SetActive(false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Damage does not depend on which currency paid. The same base and class bonus
                    // from swords[1] apply.
                    playerScript.attackDamage = swords[1].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[1].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    // As in the other branch, the old sword is only scheduled for removal, so the
                    // new clone sits beside it until the frame ends.
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // Same prefab, holder, rotation and MAGE offset as the Green_Matter-paid
                    // branch.
                    Sword sword = Instantiate(
                        swords[1],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    // The local y of 0 for MAGE or -0.09 otherwise again replaces whatever the
                    // spawn offset produced.
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter is debited. The Green_Matter balance and its HUD Text
                    // keep their values.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    // Refreshes the Rainbow_Matter counter instead. For example, 25 minus 20 shows
                    // "x 5".
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    // The label update is the same whichever currency paid. A price of 60 becomes
                    // 40 for the next purchase from this entry.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // Uses the tint of swords[1] again, so the HUD colour depends only on the
                    // sword bought, not on the payment.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[1].GetComponent<SpriteRenderer>().color;


                    // Reset happens regardless of which currency paid.
                    currentSwordUpgrade = 0;


                }
                break;

            // Yellow_Matter grants swords[2] and pays from the "Yellow_Matter" balance, taken here
            // through matter.
            case "Yellow_Matter":
                // Example: price 40 with Yellow_Matter at 40 buys and leaves 0. Yellow_Matter at
                // 39 with Rainbow_Matter at 40 goes to the fallback. Both at 39 changes nothing.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    // Hides the clicked entry's child 2 before the SetPreviousButtons call.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    // Called with false between hiding child 2 and showing child 4. Any effect it
                    // has on item's child 4 is therefore overridden by the next line.
                    SetPreviousButtons(item, false);
                    // Activating child 4 last leaves it visible regardless of what the previous
                    // call did.
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Bonus example for swords[2]: base 20 with multiplier 0.25 adds 5 for a total
                    // of 25. A TANK gets 20.
                    playerScript.attackDamage = swords[2].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[2].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // The spawn uses swords[2], the same prefab whose damage and colour are read
                    // in this branch.
                    Sword sword = Instantiate(
                        swords[2],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Yellow_Matter through matter, which equals "Yellow_Matter" in this
                    // case.
                    playerScript.blocks[matter] -= swordPrice;
                    // Rewrites the Yellow_Matter HUD label with the new balance, for example 70
                    // minus 40 gives "x 30".
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    // Price example: 40 becomes 26 (26.67 truncated). A price of 15 becomes
                    // exactly 10, since 10 is not greater than 10 and the floor is used.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[2]'s sprite colour.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[2].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Fallback for the Yellow_Matter entry. Rainbow_Matter alone pays the full
                    // price and Yellow_Matter is untouched.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Damage again comes from swords[2], whichever currency paid.
                    playerScript.attackDamage = swords[2].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[2].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[2],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter decreases. For example, 100 minus 40 leaves 60.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    // Refreshes the Rainbow_Matter counter, not the Yellow_Matter one.
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    // The label is rewritten the same way as in the Yellow_Matter-paid branch.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[2].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                
                break;

            // Orange_Matter grants swords[3]. It is the only case that also writes a log line
            // during purchase.
            case "Orange_Matter":
                // The balance key comes from matter, here "Orange_Matter". The comparison lets an
                // exact balance pay.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[3]: base 40 with multiplier 0.75 adds 30 for 70 in total,
                    // while a TANK stays at 40.
                    playerScript.attackDamage = swords[3].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[3].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    // Logs just the class bonus to the Unity console, without the (int) truncation
                    // used above. Non-TANK classes get the raw product and TANK gets 0. With base
                    // 9 and multiplier 0.25 it logs 2.25, while the applied bonus is 2. It has no
                    // effect on game state.
                    Debug.Log((playerScript.playerClass != Player.PlayerClass.TANK ? (swords[3].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0));
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[3],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Orange_Matter after the new sword is in place.
                    playerScript.blocks[matter] -= swordPrice;
                    // Orange_Matter counter shows the balance after the debit.
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    // Price example: 33 becomes 22.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword now takes swords[3]'s colour.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[3].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for the Orange_Matter entry, paid in full from that
                    // one balance.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[3].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[3].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    // Same console log of the untruncated bonus as the Orange_Matter-paid branch.
                    Debug.Log((playerScript.playerClass != Player.PlayerClass.TANK ? (swords[3].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0));
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[3],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter is reduced here.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    // Label update is the same as with Orange_Matter payment, for example 80
                    // becomes 53 (53.33 truncated).
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[3].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;

                }
               

                break;

            // Red_Matter grants swords[4], paid from "Red_Matter" through matter.
            case "Red_Matter":
                // Example: price 50 with Red_Matter 49 and Rainbow_Matter 50 skips this branch and
                // buys with Rainbow_Matter.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[4]: base 7 with multiplier 0.5 gives a bonus of 3.5,
                    // truncated to 3, for 10 in total.
                    playerScript.attackDamage = swords[4].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[4].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    // The held sword is scheduled for removal before the swords[4] clone is added.
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[4],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Red_Matter.
                    playerScript.blocks[matter] -= swordPrice;
                    // Red_Matter counter follows the new balance.
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    // Price example: 18 becomes 12.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // Takes swords[4]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[4].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Fallback branch for the Red_Matter entry, taking the whole price from
                    // Rainbow_Matter.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Damage in this branch again comes from swords[4].
                    playerScript.attackDamage = swords[4].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[4].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[4],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Rainbow_Matter alone is debited, and Red_Matter keeps its short balance.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[4].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;

                }
                

                break;

            // Dragon_Matter grants swords[5] and spends "Dragon_Matter" through matter.
            case "Dragon_Matter":
                // Exact balances pay. For example, Dragon_Matter 35 against price 35 buys and
                // leaves 0.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    

                    // Example for swords[5]: base 50 with multiplier 0.5 gives 75, or 50 for a
                    // TANK.
                    playerScript.attackDamage = swords[5].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[5].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    // Spawns swords[5] under the same holder used by every other case.
                    Sword sword = Instantiate(
                        swords[5],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Dragon_Matter.
                    playerScript.blocks[matter] -= swordPrice;
                    // Dragon_Matter counter is refreshed from the new value.
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    // Price example: 100 becomes 66 (66.67 truncated).
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);


                    // hud_Sword takes swords[5]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[5].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Fallback for the Dragon_Matter entry, paid fully from Rainbow_Matter.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);
                    

                    playerScript.attackDamage = swords[5].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[5].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[5],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter drops, and Dragon_Matter is not touched.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    // Same label rule as the Dragon_Matter-paid branch.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);


                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[5].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                
                break;

            // Diamond_Matter grants swords[6], spending "Diamond_Matter" through matter.
            case "Diamond_Matter":
                // Own balance first, then Rainbow_Matter. If both are short, the entry stays as it
                // was.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[6]: base 16 with multiplier 0.25 gives 16 + 4 = 20.
                    playerScript.attackDamage = swords[6].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[6].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[6],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Diamond_Matter.
                    playerScript.blocks[matter] -= swordPrice;
                    // Diamond_Matter HUD text shows the post-debit balance.
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    // Price example: 150 becomes 100.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[6]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[6].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for the Diamond_Matter entry.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[6].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[6].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[6],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Rainbow_Matter pays alone, and Diamond_Matter is left as it was.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);


                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[6].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;

                }
                

                break;

            // White_Matter grants swords[7], spending "White_Matter" through matter.
            case "White_Matter":
                // Example: price 30 with White_Matter 10 and Rainbow_Matter 30 goes to the
                // fallback. It buys there and leaves White_Matter at 10 and Rainbow_Matter at 0.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[7]: base 10 with multiplier 0.75 gives 10 + 7 = 17, since
                    // 7.5 truncates to 7.
                    playerScript.attackDamage = swords[7].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[7].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[7],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits White_Matter.
                    playerScript.blocks[matter] -= swordPrice;
                    // White_Matter counter shows the remaining balance.
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    // Price example: 200 becomes 133 (133.33 truncated).
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[7]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[7].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Fallback branch for the White_Matter entry.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[7].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[7].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[7],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter decreases.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[7].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;

                }
               

                break;

            // Black_Matter grants swords[8], the last first-tier sword, paid from "Black_Matter"
            // through matter.
            case "Black_Matter":
                // Exact balance passes, and anything less moves on to Rainbow_Matter.
                if (swordPrice <= playerScript.blocks[matter])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[8]: base 24 with multiplier 0.5 gives 36, or 24 for a
                    // TANK.
                    playerScript.attackDamage = swords[8].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[8].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[8],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Black_Matter.
                    playerScript.blocks[matter] -= swordPrice;
                    // Black_Matter counter shows the new balance.
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    // Price example: 16 becomes 10, because 10.67 passes the floor test and then
                    // truncates to 10.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[8]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[8].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for the Black_Matter entry.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[8].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[8].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[8],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Rainbow_Matter is the only balance reduced.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[8].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;

                }
               

                break;

            // The entry name has a _2 suffix, but the check, debit and HUD all use the literal key
            // "Grey_Matter". From here on, matter is used only to pick the case. There is no plain
            // Grey_Matter case, so this is the only entry that spends that balance.
            case "Grey_Matter_2":
                // Grey_Matter is tested first, then Rainbow_Matter, as in every other case.
                if (swordPrice <= playerScript.blocks["Grey_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[9]: base 30 with multiplier 0.5 gives 45.
                    playerScript.attackDamage = swords[9].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[9].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[9],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits the suffix-free key "Grey_Matter", not the entry name.
                    playerScript.blocks["Grey_Matter"] -= swordPrice;
                    // Refreshes the Grey_Matter counter.
                    playerScript.GreyMatter.text = "x " + playerScript.blocks["Grey_Matter"];
                    // Price example: 60 becomes 40.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);
                    // hud_Sword takes swords[9]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[9].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Fallback for the Grey_Matter_2 entry, paid from Rainbow_Matter in full.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[9].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[9].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[9],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Grey_Matter is left untouched when Rainbow_Matter pays.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[9].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                

                break;
            // Green_Matter_2 spends the same "Green_Matter" balance as the first Green_Matter case
            // but grants swords[10]. Unlike that case, it calls SetPreviousButtons instead of
            // hiding the parent's first entry directly.
            case "Green_Matter_2":
                // Shares the Green_Matter balance with the first-tier Green entry, so buying one
                // reduces what is left for the other.
                if (swordPrice <= playerScript.blocks["Green_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[10]: base 28 with multiplier 0.25 gives 35.
                    playerScript.attackDamage = swords[10].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[10].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[10],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits "Green_Matter" by literal key rather than through matter.
                    playerScript.blocks["Green_Matter"] -= swordPrice;
                    // Updates the same Green_Matter counter that the first-tier Green case writes.
                    playerScript.GreenMatter.text = "x " + playerScript.blocks["Green_Matter"];
                    // Price example: 12 becomes 10 because 8 falls below the floor.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[10]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[10].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for Green_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[10].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[10].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[10],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter is reduced.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[10].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;

                }
                
                break;

            // Yellow_Matter_2 spends "Yellow_Matter" and grants swords[11].
            case "Yellow_Matter_2":
                // Uses the literal Yellow_Matter key. The entry name "Yellow_Matter_2" itself is
                // never looked up in blocks.
                if (swordPrice <= playerScript.blocks["Yellow_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[11]: base 36 with multiplier 0.75 gives 36 + 27 = 63.
                    playerScript.attackDamage = swords[11].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[11].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[11],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Yellow_Matter, the balance shared with the first-tier Yellow entry.
                    playerScript.blocks["Yellow_Matter"] -= swordPrice;
                    playerScript.YellowMatter.text = "x " + playerScript.blocks["Yellow_Matter"];
                    // Price example: 90 becomes 60.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);
                    // hud_Sword takes swords[11]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[11].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for Yellow_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[11].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[11].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[11],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Yellow_Matter is not touched when Rainbow_Matter pays.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[11].GetComponent<SpriteRenderer>().color;
                    currentSwordUpgrade = 0;
                }
                
                break;

            // Orange_Matter_2 spends "Orange_Matter" and grants swords[12]. Unlike the first
            // Orange case, it writes no log line.
            case "Orange_Matter_2":
                // Shares the Orange_Matter balance with the first-tier Orange entry.
                if (swordPrice <= playerScript.blocks["Orange_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[12]: base 44 with multiplier 0.5 gives 66.
                    playerScript.attackDamage = swords[12].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[12].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[12],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Orange_Matter by literal key.
                    playerScript.blocks["Orange_Matter"] -= swordPrice;
                    playerScript.OrangeMatter.text = "x " + playerScript.blocks["Orange_Matter"];
                    // Price example: 75 becomes 50.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[12]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[12].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for Orange_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[12].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[12].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[12],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Rainbow_Matter alone pays.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[12].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
               

                break;

            // Red_Matter_2 spends "Red_Matter" and grants swords[13].
            case "Red_Matter_2":
                // Shares the Red_Matter balance with the first-tier Red entry.
                if (swordPrice <= playerScript.blocks["Red_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[13]: base 13 with multiplier 0.5 gives 13 + 6 = 19, since
                    // 6.5 truncates to 6.
                    playerScript.attackDamage = swords[13].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[13].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[13],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Red_Matter by literal key.
                    playerScript.blocks["Red_Matter"] -= swordPrice;
                    playerScript.RedMatter.text = "x " + playerScript.blocks["Red_Matter"];
                    // Price example: 120 becomes 80.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[13]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[13].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for Red_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[13].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[13].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[13],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter decreases.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[13].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                
                break;

            // Dragon_Matter_2 spends "Dragon_Matter" and grants swords[14].
            case "Dragon_Matter_2":
                // Shares the Dragon_Matter balance with the first-tier Dragon entry.
                if (swordPrice <= playerScript.blocks["Dragon_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[14]: base 60 with multiplier 0.25 gives 75, or 60 for a
                    // TANK.
                    playerScript.attackDamage = swords[14].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[14].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[14],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Dragon_Matter by literal key.
                    playerScript.blocks["Dragon_Matter"] -= swordPrice;
                    playerScript.DragonMatter.text = "x " + playerScript.blocks["Dragon_Matter"];
                    // Price example: 27 becomes 18.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[14]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[14].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for Dragon_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[14].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[14].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[14],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Rainbow_Matter alone pays, and Dragon_Matter is unchanged.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[14].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                
                break;

            // Diamond_Matter_2 spends "Diamond_Matter" and grants swords[15].
            case "Diamond_Matter_2":
                // Shares the Diamond_Matter balance with the first-tier Diamond entry.
                if (swordPrice <= playerScript.blocks["Diamond_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[15]: base 64 with multiplier 0.75 gives 64 + 48 = 112.
                    playerScript.attackDamage = swords[15].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[15].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[15],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Diamond_Matter by literal key.
                    playerScript.blocks["Diamond_Matter"] -= swordPrice;
                    playerScript.DiamondMatter.text = "x " + playerScript.blocks["Diamond_Matter"];
                    // Price example: 21 becomes 14.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[15]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[15].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for Diamond_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[15].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[15].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[15],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Only Rainbow_Matter is reduced.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[15].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                
                break;

            // White_Matter_2 spends "White_Matter" and grants swords[16].
            case "White_Matter_2":
                // Shares the White_Matter balance with the first-tier White entry.
                if (swordPrice <= playerScript.blocks["White_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[16]: base 70 with multiplier 0.5 gives 105.
                    playerScript.attackDamage = swords[16].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[16].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[16],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits White_Matter by literal key.
                    playerScript.blocks["White_Matter"] -= swordPrice;
                    playerScript.WhiteMatter.text = "x " + playerScript.blocks["White_Matter"];
                    // Price example: 300 becomes 200.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[16]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[16].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for White_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[16].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[16].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[16],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // White_Matter is left as it was when Rainbow_Matter pays.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[16].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
               

                break;

            // Black_Matter_2 spends "Black_Matter" and grants swords[17], the highest index used
            // by this method.
            case "Black_Matter_2":
                // Shares the Black_Matter balance with the first-tier Black entry.
                if (swordPrice <= playerScript.blocks["Black_Matter"])
                {
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    // Example for swords[17]: base 80 with multiplier 0.25 gives 100, or 80 for a
                    // TANK.
                    playerScript.attackDamage = swords[17].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[17].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[17],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Debits Black_Matter by literal key.
                    playerScript.blocks["Black_Matter"] -= swordPrice;
                    playerScript.BlackMatter.text = "x " + playerScript.blocks["Black_Matter"];
                    // Price example: 48 becomes 32.
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    // hud_Sword takes swords[17]'s tint.
                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[17].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;
                }
                else if (swordPrice <= playerScript.blocks["Rainbow_Matter"])
                {
                    // Rainbow_Matter fallback for Black_Matter_2.
                    item.transform.GetChild(2).gameObject.SetActive(false);
                    SetPreviousButtons(item, false);
                    item.transform.GetChild(4).gameObject.SetActive(true);


                    playerScript.attackDamage = swords[17].GetComponent<Sword>().attackDamage + (int)(playerScript.playerClass != Player.PlayerClass.TANK ? (swords[17].GetComponent<Sword>().attackDamage * playerScript.playerClassMultiplier) : 0);
                    Destroy(playerScript.gameObject.transform.GetChild(4).GetChild(0).gameObject);
                    Sword sword = Instantiate(
                        swords[17],
                        playerScript.playerClass == Player.PlayerClass.MAGE ? playerScript.gameObject.transform.GetChild(4).position + new Vector3(0, 0.02f, 0) : playerScript.gameObject.transform.GetChild(4).position,
                        Quaternion.Euler(0, 0, 45),
                        playerScript.gameObject.transform.GetChild(4));
                    sword.gameObject.transform.localPosition = playerScript.playerClass == Player.PlayerClass.MAGE ? new Vector3(sword.gameObject.transform.localPosition.x, 0, 0) : new Vector3(sword.gameObject.transform.localPosition.x, -0.09f, 0);

                    SetSwordSprite(sword);

                    // Rainbow_Matter is the only balance reduced.
                    playerScript.blocks["Rainbow_Matter"] -= swordPrice;
                    playerScript.RainbowMatter.text = "x " + playerScript.blocks["Rainbow_Matter"];
                    item.transform.GetChild(3).gameObject.GetComponent<Text>().text = "x " + (int)(swordPrice / 1.5 > 10 ? swordPrice / 1.5 : 10);

                    hud_Sword.GetComponent<SpriteRenderer>().color = swords[17].GetComponent<SpriteRenderer>().color;

                    currentSwordUpgrade = 0;

                }
                

                break;

            // Any other name lands here and changes nothing, including a plain "Grey_Matter"
            // entry. The price label was still parsed first, so malformed text throws even for
            // these names.
            default:
                break;
        }


        
    }
}
