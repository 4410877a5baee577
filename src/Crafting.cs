/*
 * Shows the player's ten matter counts on UI texts whenever the panel is enabled, and trades a
 * fixed amount of one matter for 10 Rainbow_Matter. ExchangeMatter picks the matter by the
 * GameObject name of the stat it is given and checks the count shown in that stat's Text. It then
 * lowers both that text and the player's blocks entry and refreshes the rainbow displays from
 * player.RainbowMatter. Costs fall by 10 per tier, from 100 for grey down to 20 for black, while
 * the reward stays at 10.
 */
using UnityEngine.UI;
using UnityEngine;

public class Crafting : MonoBehaviour
{
    public Player player;
    /// <summary>
    /// Each of these stat objects must carry a Text component. The ones passed to ExchangeMatter
    /// must keep the names its switch matches.
    /// </summary>
    public GameObject greyMatterStat;
    public GameObject greenMatterStat;
    public GameObject yellowMatterStat;
    public GameObject orangeMatterStat;
    public GameObject redMatterStat;
    public GameObject dragonMatterStat;
    public GameObject diamondMatterStat;
    public GameObject whiteMatterStat;
    public GameObject blackMatterStat;
    public GameObject rainbowMatterStat;
    /// <summary>
    /// A second rainbow display, given the same text as rainbowMatterStat after every exchange.
    /// </summary>
    public GameObject craftingRainbowMatterText;

   /// <summary>
   /// Every key read here must already exist in player.blocks, since the dictionary indexer throws
   /// KeyNotFoundException for a missing one.
   /// </summary>
   void OnEnable()
    {
        greyMatterStat.GetComponent<Text>().text = player.blocks["Grey_Matter"] + "";
        greenMatterStat.GetComponent<Text>().text = player.blocks["Green_Matter"] + "";
        yellowMatterStat.GetComponent<Text>().text = player.blocks["Yellow_Matter"] + "";
        orangeMatterStat.GetComponent<Text>().text = player.blocks["Orange_Matter"] + "";
        redMatterStat.GetComponent<Text>().text = player.blocks["Red_Matter"] + "";
        dragonMatterStat.GetComponent<Text>().text = player.blocks["Dragon_Matter"] + "";
        diamondMatterStat.GetComponent<Text>().text = player.blocks["Diamond_Matter"] + "";
        whiteMatterStat.GetComponent<Text>().text = player.blocks["White_Matter"] + "";
        blackMatterStat.GetComponent<Text>().text = player.blocks["Black_Matter"] + "";
        rainbowMatterStat.GetComponent<Text>().text = player.blocks["Rainbow_Matter"] + "";
    }

    /// <summary>
    /// The stat argument is both the source of the current count and the text that gets rewritten.
    /// A name without a matching case, such as the rainbow stat's, changes nothing.
    /// </summary>
    public void ExchangeMatter(GameObject stat)
    {
        switch (stat.name)
        {
            case "GreyMatterStat":
                // The count comes from the displayed text, not from player.blocks, so the two must
                // agree before an exchange. int.Parse throws if the text is not a whole number.
                int greycash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                // With 250 grey shown, one exchange leaves 150 and adds 10 Rainbow_Matter. With 99
                // shown, nothing happens.
                if (greycash >= 100)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    greycash -= 100;
                    player.blocks["Grey_Matter"] -= 100;
                    stat.GetComponent<Text>().text = greycash + "";
                    // Both rainbow displays copy player.RainbowMatter.text after AddBlocks has
                    // run.
                    rainbowMatterStat.GetComponent<Text>().text  = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    // The player's own grey label is rewritten from the dictionary, while the stat
                    // label is rewritten from the local count.
                    player.GreyMatter.text = player.blocks["Grey_Matter"] + "";
                }
                break;
            // Green costs 90 per exchange, so 95 shown leaves 5.
            case "GreenMatterStat":
                int greenCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (greenCash >= 90)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    greenCash -= 90;
                    player.blocks["Green_Matter"] -= 90;
                    stat.GetComponent<Text>().text = greenCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.GreenMatter.text = player.blocks["Green_Matter"] + "";
                }
                break;
            // Yellow costs 80, so 160 shown allows two exchanges, ending at 0.
            case "YellowMatterStat":
                int yellowCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (yellowCash >= 80)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    yellowCash -= 80;
                    player.blocks["Yellow_Matter"] -= 80;
                    stat.GetComponent<Text>().text = yellowCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.YellowMatter.text = player.blocks["Yellow_Matter"] + "";
                }
                break;
            // Orange costs 70 per exchange.
            case "OrangeMatterStat":
                int orangeCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (orangeCash >= 70)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    orangeCash -= 70;
                    player.blocks["Orange_Matter"] -= 70;
                    stat.GetComponent<Text>().text = orangeCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.OrangeMatter.text = player.blocks["Orange_Matter"] + "";
                }
                break;
            // Red costs 60 per exchange.
            case "RedMatterStat":
                int redCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (redCash >= 60)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    redCash -= 60;
                    player.blocks["Red_Matter"] -= 60;
                    stat.GetComponent<Text>().text = redCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.RedMatter.text = player.blocks["Red_Matter"] + "";
                }
                break;
            // Dragon costs 50, and exactly 50 is enough because the check is greater-or-equal.
            case "DragonMatterStat":
                int dragonCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (dragonCash >= 50)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    dragonCash -= 50;
                    player.blocks["Dragon_Matter"] -= 50;
                    stat.GetComponent<Text>().text = dragonCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.DragonMatter.text = player.blocks["Dragon_Matter"] + "";
                }
                break;
            // Diamond costs 40 per exchange.
            case "DiamondMatterStat":
                int diamondCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (diamondCash >= 40)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    diamondCash -= 40;
                    player.blocks["Diamond_Matter"] -= 40;
                    stat.GetComponent<Text>().text = diamondCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.DiamondMatter.text = player.blocks["Diamond_Matter"] + "";
                }
                break;
            // White costs 30 per exchange.
            case "WhiteMatterStat":
                int whiteCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (whiteCash >= 30)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    whiteCash -= 30;
                    player.blocks["White_Matter"] -= 30;
                    stat.GetComponent<Text>().text = whiteCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.WhiteMatter.text = player.blocks["White_Matter"] + "";
                }
                break;
            // Black costs 20, the cheapest trade. No case exists for Rainbow_Matter itself.
            case "BlackMatterStat":
                int blackCash = int.Parse(stat.GetComponent<Text>().text.Remove(0, 0));
                if (blackCash >= 20)
                {
                    player.AddBlocks("Rainbow_Matter", 10);
                    blackCash -= 20;
                    player.blocks["Black_Matter"] -= 20;
                    stat.GetComponent<Text>().text = blackCash + "";
                    rainbowMatterStat.GetComponent<Text>().text = player.RainbowMatter.text;
                    craftingRainbowMatterText.GetComponent<Text>().text = player.RainbowMatter.text;
                    player.BlackMatter.text = player.blocks["Black_Matter"] + "";
                }
                break;
        };
    }
}
