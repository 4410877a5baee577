using UnityEngine;

/// <summary>
/// Empty behaviour, so attaching it adds no logic to an object.
/// </summary>
public class Door : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
