/*
 * Steps through tutorial slides held as the children of this transform, hiding the current child
 * and showing its neighbour; currentSlide is the child index and stays in 0 to maxSlides − 1.
 */
using UnityEngine;

public class TutorialWindow : MonoBehaviour
{
    public int maxSlides = 4;
    public int currentSlide;
    void Start()
    {
        
    }

    public void IncrementSlide()
    {
        // With maxSlides 4 and currentSlide 3, 4 < 4 fails, so the last slide stays shown.
        if(currentSlide + 1 < maxSlides)
        {
            this.transform.GetChild(currentSlide).gameObject.SetActive(false);
            currentSlide++;
            this.transform.GetChild(currentSlide).gameObject.SetActive(true);
        }
    }

    public void DecrementSlide()
    {
        if(currentSlide -1 >= 0)
        {
            this.transform.GetChild(currentSlide).gameObject.SetActive(false);
            currentSlide--;
            this.transform.GetChild(currentSlide).gameObject.SetActive(true);
        }
    }
}
