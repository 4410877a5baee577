/*
 * Every frame, hides the d-pad, buttons, power-ups, class abilities and both cooldown texts while
 * the shop panel is active, and shows them otherwise.
 */
using UnityEngine;

public class UIHandler : MonoBehaviour
{
    public GameObject shopPanel;
    public GameObject dPad;
    public GameObject ABButton;
    public GameObject powerUps;
    public GameObject classAbilities;
    public GameObject healthBar;
    public GameObject coolDownText1;
    public GameObject coolDownText2;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // activeSelf reads only the panel's own flag, so a panel under an inactive parent still
        // counts as open.
        if(shopPanel.activeSelf)
        {
            dPad.SetActive(false);
            ABButton.SetActive(false);
            powerUps.SetActive(false);
            classAbilities.SetActive(false);
            coolDownText1.SetActive(false);
            coolDownText2.SetActive(false);
        }
        else
        {
            // Because this runs every frame, anything else that toggles these objects is
            // overwritten on the next Update.
            dPad.SetActive(true);
            ABButton.SetActive(true);
            powerUps.SetActive(true);
            classAbilities.SetActive(true);
            coolDownText1.SetActive(true);
            coolDownText2.SetActive(true);
        }

    }
}
