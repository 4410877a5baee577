/*
 * Drives the power-up choice screen: ShowPowerUpDescription puts a copy of the chosen prefab into
 * the description panel and fills in its text, and UpdatePlayerPowerUp later reads that copy's
 * name back to decide what to enable. For three types it leaves active only the matching child of
 * allPowerUps; every case then sets Time.timeScale to 1 and hides both the panel and this
 * selector's own object. Descriptions read powerUpMultiplier and maxAbilityLifeTime from fixed
 * child positions of allPowerUps, so the order of those children matters.
 */
using UnityEngine;
using UnityEngine.UI;


public class PowerUpSelector : MonoBehaviour
{

    /// <summary>
    /// powerUpDescription's first child is the slot that holds the preview copy; allPowerUps holds
    /// the PowerUp objects, matched by name here and by index in the descriptions.
    /// </summary>
    public GameObject powerUpDescription, allPowerUps;
    public Text descText;
    /// <summary>
    /// Holds the last name read back from the preview.
    /// </summary>
    public string powerUp;

    public void UpdatePlayerPowerUp()
    {
        // Instantiate names a copy after its prefab with "(Clone)" added, so cutting at the first
        // '(' gives the prefab name back, e.g. "MiningPlus(Clone)" becomes "MiningPlus"; a name
        // without '(' makes IndexOf return -1 and Substring throw.
        powerUp = powerUpDescription.transform.GetChild(0).GetChild(0).gameObject.name.Substring(0, powerUpDescription.transform.GetChild(0).GetChild(0).gameObject.name.IndexOf('('));

        switch (powerUp)
        {
            case "HealthDefenseSpeedPlus":
                // Each child whose name differs is switched off and each child with this name is
                // switched on.
                foreach (Transform child in allPowerUps.transform)
                {
                    if (child.gameObject.name != "HealthDefenseSpeedPlus")
                    {
                        child.gameObject.SetActive(false);
                    }
                    else
                    {
                        child.gameObject.SetActive(true);
                    }
                }
                // Restores normal game speed as the screen closes.
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            case "AttackPlus":
                foreach (Transform child in allPowerUps.transform)
                {
                    if (child.gameObject.name != "AttackPlus")
                    {
                        child.gameObject.SetActive(false);
                    }
                    else
                    {
                        child.gameObject.SetActive(true);
                    }
                }
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            case "MiningPlus":
                foreach (Transform child in allPowerUps.transform)
                {
                    if (child.gameObject.name != "MiningPlus")
                    {
                        child.gameObject.SetActive(false);
                    }
                    else
                    {
                        child.gameObject.SetActive(true);
                    }
                }
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            // These types close the screen without changing which children of allPowerUps are
            // active.
            case "FlameBurst":
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            case "Fireball":
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            case "SpeedJumpPlus":
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            case "Iceball":
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            case "IceBurst":
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            case "Bomb":
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
            // Shield and any name not listed, including SlowMotion, only close the screen.
            case "Shield":
            default:
                Time.timeScale = 1;
                powerUpDescription.SetActive(false);
                this.gameObject.SetActive(false);
                break;
        }
    }

    public void ShowPowerUpDescription(GameObject PowerUp)
    {
        // Destroy takes effect at the end of the frame, so during this frame the old copy is still
        // child 0 and the new one is added after it.
        if (powerUpDescription.transform.GetChild(0).childCount > 0)
        {
            Destroy(powerUpDescription.transform.GetChild(0).GetChild(0).gameObject);
        }
        // The copy is parented to the slot and placed at its position.
        Instantiate(PowerUp, powerUpDescription.transform.GetChild(0).transform.position, Quaternion.identity, powerUpDescription.transform.GetChild(0));

        PowerUp powerUp;
        // Cases without text show an empty description.
        descText.text = "";
        // Switches on the prefab's own name, which has no "(Clone)" suffix.
        switch (PowerUp.name)
        {
            case "HealthDefenseSpeedPlus":
                // Child 1 must be the HealthDefenseSpeedPlus object; with multiplier 2 and
                // lifetime 10 the text reads health 10, defense 10, speed 0.8 and jump force 0.8
                // for 10 seconds.
                powerUp = allPowerUps.transform.GetChild(1).GetComponent<PowerUp>();
                descText.text = "Increase <color=white>health</color> by <color=white>" + (5 * powerUp.powerUpMultiplier) + "</color>" +
                                ", <color=white>defense</color> by <color=white>" + (5 * powerUp.powerUpMultiplier) + "</color>"
                                + ", <color=white>speed</color> by <color=white>" + (0.4f * powerUp.powerUpMultiplier) + "</color>" +
                                ", and <color=white>jump force</color> by <color=white>" + (0.4f * powerUp.powerUpMultiplier) + "</color>" +
                                " for <color=yellow>" + powerUp.maxAbilityLifeTime + "</color> seconds.";
                powerUpDescription.SetActive(true);
                break;

            case "AttackPlus":
                // Child 0 must be the AttackPlus object, whose multiplier 3 would show 15 damage.
                powerUp = allPowerUps.transform.GetChild(0).GetComponent<PowerUp>();
                descText.text = "Increase <color=white>attack damage</color> by <color=white>" + (5 * powerUp.powerUpMultiplier) + "</color>" +
                    " for <color=yellow>" + powerUp.maxAbilityLifeTime + "</color> seconds."; ;
                powerUpDescription.SetActive(true);
                break;
            // Cases without a description show the panel with the empty text set above.
            case "SlowMotion":
                powerUpDescription.SetActive(true);
                break;
            case "MiningPlus":
                // Child 2 must be the MiningPlus object; the text shows the multiplier itself,
                // since that value becomes the drop rate.
                powerUp = allPowerUps.transform.GetChild(2).GetComponent<PowerUp>();
                descText.text = "Increase <color=white>mining item drop rate</color> by <color=white>" + (powerUp.powerUpMultiplier) + "</color>" +
                    " for <color=yellow>" + powerUp.maxAbilityLifeTime + "</color> seconds."; ;
                powerUpDescription.SetActive(true);
                break;


            case "FlameBurst":

                powerUpDescription.SetActive(true);
                break;
            case "Fireball":

                powerUpDescription.SetActive(true);
                break;
            case "SpeedJumpPlus":

                powerUpDescription.SetActive(true);
                break;
            case "Iceball":

                powerUpDescription.SetActive(true);
                break;
            case "IceBurst":

                powerUpDescription.SetActive(true);
                break;
            case "Bomb":

                powerUpDescription.SetActive(true);
                break;
            case "Shield":

                powerUpDescription.SetActive(true);
                break;
        }
    }
}
