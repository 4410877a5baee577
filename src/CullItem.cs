/*
 * Hides a scrolling list entry when its content container scrolls outside an x range, and hands
 * the hidden entry to a UICull. The range is worked out from the entry's place among its siblings.
 */
using UnityEngine;

public class CullItem : MonoBehaviour
{
    public UICull uicull; 
    public GameObject content;
    public float leftMostThreshold = -200;
    public float rightMostThreshold = 1300; 
    public float topThreshold = 200f, bottomThreshold = -20f;

    void Start()
    {
        // The content is the grandparent: this object's parent is itself a child of the scrolled
        // container.
        content = transform.parent.parent.gameObject; 
        int offset = 650; 
        foreach (Transform obj in transform.parent)
        {
            // Counting stops at the first sibling with this object's name, so same-named siblings
            // get the same bounds.
            if (obj.name == gameObject.name)
                break;
            // Each earlier sibling lowers both bounds by 150, so the third child gets a range of
            // 350 to 1700.
            offset -= 150; 
        }
        leftMostThreshold = offset; 
        int rightThresh = 2000; 
        foreach (Transform obj in transform.parent)
        {
            if (obj.name == gameObject.name)
                break;
            rightThresh -= 150;
        }
        rightMostThreshold = rightThresh;
    }

   
    void Update()
    {
        if(content.transform.localPosition.x < leftMostThreshold || content.transform.localPosition.x > rightMostThreshold)
        {
            uicull.AddItemToCull(transform);
         
            
            // Unity does not call Update on an inactive object, so the else branch cannot bring
            // this entry back once it is hidden.
            gameObject.SetActive(false);
        }
        else
        {
            gameObject.SetActive(true);

        }
    }

}
