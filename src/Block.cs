using UnityEngine;

public class Block : MonoBehaviour
{
    public float health = 100;

    //Damage the block; once broken it pays its matter to the player who mined it.
    public void SetHealth(float value, GameObject player)
    {
        health += value;

        if (health <= 0)
        {
            Player miner = player.GetComponent<Player>();
            if (miner)
            {
                // Blocks are named by level and colour, e.g. "Level1Grey", as AddBlocks takes them.
                miner.AddBlocks(gameObject.name.Replace("(Clone)", ""), miner.dropRate);
            }
            Destroy(gameObject);
        }
    }
}
