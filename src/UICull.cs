/*
 * Keeps registered UI items hidden until their content moves into a horizontal band. AddItemToCull
 * records an item along with a string of this component's four thresholds. Each Update then checks
 * every recorded item against the limits on that item's own CullItem component. An item whose
 * content x lies strictly between those left and right limits is shown and dropped from the
 * record. Any other item is hidden and checked again next frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class UICull : MonoBehaviour
{
    public float leftMostThreshold = -200.0f;
    public float rightMostThreshold = 1300.0f;
    public float topThreshold = 200.0f;
    public float bottomThreshold = -20.0f;
    public List<Transform> itemsToCull;
    public Dictionary<Transform, string> itemsCulled = new Dictionary<Transform, string>();

    void Start()
    {       
    }

     // Update is called once per frame
    void Update()
    {
        int j = itemsToCull.Count;


        if(itemsCulled.Count > 0)
        {
            // Iterates over a copy so that entries can be removed from itemsCulled inside the loop
            // without breaking the enumeration.
            foreach(KeyValuePair<Transform, string> gameObject in new List<KeyValuePair<Transform, string>>(itemsCulled))
            {
                gameObject.Key.gameObject.SetActive(true);
                Debug.Log(gameObject.Key.localPosition);

                if (gameObject.Key.gameObject.GetComponent<CullItem>().content.transform.localPosition.x > gameObject.Key.gameObject.GetComponent<CullItem>().leftMostThreshold
                    && gameObject.Key.gameObject.GetComponent<CullItem>().content.transform.localPosition.x < gameObject.Key.gameObject.GetComponent<CullItem>().rightMostThreshold)
                {
                    Debug.Log((gameObject.Key.gameObject).name);
                    gameObject.Key.gameObject.SetActive(true);
                    itemsCulled.Remove(gameObject.Key);
                }else
                {
                    gameObject.Key.gameObject.SetActive(false);
                }
            }
        }
    }

    public void AddItemToCull(Transform item)
    {
        // With the defaults this builds "-200,200,1300,-20", in left, top, right, bottom order.
        string thresholds = leftMostThreshold + "," + topThreshold + "," + rightMostThreshold + "," + bottomThreshold;

        // Dictionary.Add throws if the same transform is added again while it is still recorded.
        itemsCulled.Add(item, thresholds);
    }
}
