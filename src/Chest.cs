/*
 * Fills a chest with copies of one loot prefab up to a cash budget. It destroys the chest once no
 * ground lies just below it. When the down control is held while an object named "Cred" overlaps
 * it, it releases the cached loot one item every 0.2 seconds, each with a random upward push.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Chest : MonoBehaviour
{
    public GameObject[] loot;
    public List<GameObject> lootCache;
    public int lootCash = 100; 
    public DPAD upDown;
    public bool lootSpawning;

    int layerMask;
    // Start is called before the first frame update
    void Start()
    {
        layerMask = LayerMask.GetMask("Ground"); 
        // Each pass charges loot[0]'s lootValue to the budget. With lootCash 100 and a lootValue
        // of 30, three copies are cached and 10 is left over.
        while (lootCash > 0)
        {
            GameObject currentLoot = loot[0]; 
            if (lootCash - currentLoot.GetComponent<ItemDrop>().lootValue >= 0)
            {
                lootCash -= currentLoot.GetComponent<ItemDrop>().lootValue;
                lootCache.Add(currentLoot); 
            }
            else
            {
                break;
            }
        }
        upDown = FindObjectOfType<DPAD>(); 
    }

    // Update is called once per frame
    void Update()
    {
        // A ray of length 0.2 straight down, tested only against the "Ground" layer, decides
        // whether the chest still rests on something.
        RaycastHit2D hit = Physics2D.Raycast(transform.position, Vector2.down, .2f, layerMask);
        if (!hit)
        {
            Destroy(gameObject);
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (upDown.downArrowPressed  && collision.gameObject.name == "Cred"
            && lootCache.Count > 0 && !lootSpawning)
        {
            StartCoroutine(SpawnItem());
            // Nothing in this class clears lootSpawning, so the release sequence starts at most
            // once per chest.
            lootSpawning = true;
        }
    }

    IEnumerator SpawnItem()
    {
        while (true)
        {
            if (lootCache.Count > 0)
            {
                // Each item spawns within 0.02 units of the chest's position and is parented under
                // GameManager.blockCleaner.
                GameObject loot = Instantiate(lootCache[0],
                    new Vector3(transform.position.x + UnityEngine.Random.Range(-.02f, .02f), transform.position.y + UnityEngine.Random.Range(-.02f, .02f)), Quaternion.identity, 
                    GameManager.blockCleaner.transform);
                loot.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(-.5f, .5f), UnityEngine.Random.Range(.5f, 1f)), ForceMode2D.Impulse);
                lootCache.RemoveAt(0);
            }
            else
            {
                // An empty cache stops this coroutine, which ends the loop.
                StopAllCoroutines();
            }
            yield return new WaitForSeconds(.2f);
        }
    }
}
