/*
 * Runs one timed ability for the player object, chosen by powerUpType: ActivatePowerUp applies its
 * effect once the cooldown has run out, and Update counts down both the cooldown and the active
 * lifetime each frame. When the lifetime is drained, Update calls DeactivatePowerUp, which takes
 * back what activation added, and then refills the lifetime. Stat bonuses are written straight
 * into the Player component of the object found in Start, so each activation and its deactivation
 * must see the same powerUpMultiplier. Several types only set the flag and timers, while fireball,
 * bomb and superSlash also spawn objects or hit things when activated.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class PowerUp : MonoBehaviour
{
    /// <summary>
    /// Selects the branch in both ActivatePowerUp and DeactivatePowerUp; each member has a case in
    /// both switches.
    /// </summary>
    public enum PowerUpType
    {
        attackPlus,
        healthDefenseSpeedPlus,
        slowMotion,
        miningPlus,
        flameBurst,
        fireball,
        speedJumpPlus,
        iceball,
        iceBurst,
        bomb,
        shield,
        superSlash,
        invulnerability

    }

    /// <summary>
    /// Looked up by name in Start; every effect reads and writes this object's Player component, so
    /// no effect can run before Start has set it.
    /// </summary>
    private GameObject player;

    /// <summary>
    /// Used only when superSlash ends, to receive the touch-release messages.
    /// </summary>
    public AButton aButton;

    /// <summary>
    /// Scales each additive bonus, e.g. 2 gives attackPlus +10 damage and speedJumpPlus +0.8 speed;
    /// miningPlus copies it as the drop rate itself.
    /// </summary>
    public int powerUpMultiplier = 1;

    public bool abilityActive = false;
    /// <summary>
    /// cooldown is set to maxCoolDown on activation and drains to zero; abilityLifeTime drains only
    /// while abilityActive is true and is refilled to maxAbilityLifeTime after each deactivation.
    /// </summary>
    public float cooldown, maxCoolDown, abilityLifeTime, maxAbilityLifeTime;
    public Text coolDownText;
    /// <summary>
    /// cdEffect is shown at activation and hidden when the lifetime ends; bomb is the prefab thrown
    /// by the bomb type; popUpText shows each superSlash damage number.
    /// </summary>
    public GameObject cdEffect, abilityParticleEffect, bomb, popUpText;

    public PowerUpType powerUpType;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns null when no active object has this name, and every effect would
        // then throw on its first use of player.
        player = GameObject.Find("Cred");
    }

    // Update is called once per frame
    void Update()
    {
        // The lifetime only drains while an ability is active, so it is not spent while idle.
        if (abilityActive == true)
        {
            abilityLifeTime -= Time.deltaTime;
        }
        if (cooldown > 0)
        {
            
            cooldown -= Time.deltaTime;

            coolDownText.gameObject.SetActive(true);
            // The cast truncates: 4.7 seconds left shows "4s", and the final second shows "0s".
            coolDownText.text = (((int)cooldown) + "s");
            
        }
        else if (cooldown <= 0)
        {
            coolDownText.gameObject.SetActive(false);
        }
        // Runs when the lifetime has been drained to zero or below; the refill right after keeps
        // it from running again next frame as long as maxAbilityLifeTime is above zero.
        if (abilityLifeTime <= 0)
        {
            DeactivatePowerUp();
            abilityLifeTime = maxAbilityLifeTime;
            // The empty catch lets an unassigned cdEffect be ignored instead of stopping Update
            // before the text and timers are handled next frame.
            try
            {
                cdEffect.SetActive(false);
            }
            catch { }
        }
    }

    public void ActivatePowerUp()
    {
        // Nothing happens while cooldown is above zero, so every case below runs with cooldown at
        // or below zero.
        if (cooldown <= 0)
        {
            try
            {
                cdEffect.SetActive(true);
            }
            catch { }

            switch (powerUpType)
            {
                case PowerUpType.attackPlus:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        player.GetComponent<Player>().attackDamage += 5 * powerUpMultiplier;
                        // The cooldown runs from activation, alongside the lifetime, not from when
                        // the effect ends.
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.healthDefenseSpeedPlus:
                    if (cooldown <= 0)
                    {

                        abilityActive = true;
                        // Current and maximum health both rise by 5 times the multiplier and both
                        // drop by the same amount on deactivation, so current health falls then
                        // too.
                        player.GetComponent<Player>().currentHealth += 5 * powerUpMultiplier;
                        player.GetComponent<Player>().maxHealth += 5 * powerUpMultiplier;
                        player.GetComponent<Player>().armor += 5 * powerUpMultiplier;
                        player.GetComponent<Player>().speed += 0.4f * powerUpMultiplier;
                        // Jump force lives on the AButton reached through Player.aButton, not on
                        // Player itself.
                        player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce += 0.4f * powerUpMultiplier;
                        player.GetComponent<Player>().cappedVelocity += 0.2f * powerUpMultiplier;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.slowMotion:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.miningPlus:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        // dropRate is assigned rather than added, and deactivation sets it back to
                        // 1 rather than to whatever it held before.
                        player.GetComponent<Player>().dropRate = powerUpMultiplier;
                        player.GetComponent<Player>().increaseDropRate = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.flameBurst:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.fireball:
                    // The fireball starts at the player with the player's rotation, and a separate
                    // effect is spawned there unrotated.
                    GameObject Fireball1 = Instantiate(player.GetComponent<Player>().fireBall, player.transform.position, Quaternion.Euler(player.transform.eulerAngles));
                    Instantiate(player.GetComponent<Player>().fireBallPowerEffect, player.transform.position, Quaternion.identity);
                    // dir is kept only when all three euler angles are zero; any other rotation,
                    // e.g. y = 180, reverses it.
                    Fireball1.GetComponent<Projectile>().dir = (player.transform.eulerAngles == new Vector3(0, 0, 0)) ? Fireball1.GetComponent<Projectile>().dir : Fireball1.GetComponent<Projectile>().dir * -1;
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.speedJumpPlus:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        player.GetComponent<Player>().speed += 0.4f * powerUpMultiplier;
                        player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce += 0.4f * powerUpMultiplier;
                        player.GetComponent<Player>().cappedVelocity += 0.2f * powerUpMultiplier;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.iceball:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.iceBurst:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.bomb:
                    // The bomb appears 0.1 units ahead on x: +0.1 when the y rotation is 0,
                    // otherwise -0.1.
                    GameObject bombx = Instantiate(bomb, player.transform.eulerAngles.y == 0 ? player.transform.position + new Vector3(0.1f, 0, 0) : player.transform.position + new Vector3(-0.1f, 0, 0), Quaternion.Euler(player.transform.eulerAngles));
                    // The throw adds the player's velocity, with x made positive and then mirrored
                    // when facing left. Standing still facing right gives an impulse of (0.25, 1);
                    // moving at (2, 0.5) gives (2.25, 1.5), and facing left (-2.25, 1.5).
                    bombx.GetComponent<Rigidbody2D>().AddForce(player.transform.eulerAngles.y == 0 ? (new Vector2(0.25f, 1) + new Vector2(Mathf.Abs(player.GetComponent<Rigidbody2D>().velocity.x), player.GetComponent<Rigidbody2D>().velocity.y)) : new Vector2(-0.25f, 1) + new Vector2(-Mathf.Abs(player.GetComponent<Rigidbody2D>().velocity.x), player.GetComponent<Rigidbody2D>().velocity.y), ForceMode2D.Impulse);
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.shield:
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.superSlash:
                    // The boost is applied before the hits below so the slash itself uses it;
                    // DeactivatePowerUp divides by 3 and subtracts currentLevel, which must be
                    // unchanged by then for attackDamage to return to its earlier value.
                    player.GetComponent<Player>().attackForce *= 3;
                    player.GetComponent<Player>().attackDamage += GameObject.Find("GameManager").GetComponent<GameManager>().currentLevel;
                    player.GetComponent<Player>().stunForceTime *= 3;

                    // Enemies are searched within 0.4 of the player and blocks within 0.35, so a
                    // block 0.38 away is missed while an enemy at that distance is hit.
                    Collider2D[] hitEnemies = Physics2D.OverlapCircleAll(player.transform.position, 0.4f);
                    Collider2D[] hitBlocks = Physics2D.OverlapCircleAll(player.transform.position, 0.35f);

                    List<GameObject> targets = new List<GameObject>();

                    foreach (Collider2D enemy in hitEnemies)
                    {
                        bool hasTakenDamage = false;
                        if (enemy.gameObject.GetComponent<Enemy>())
                        {
                            // One enemy can own several colliders; an enemy already hit is skipped
                            // so it takes damage once per slash.
                            foreach (GameObject target in targets)
                            {
                                if (target == enemy.gameObject)
                                {
                                    hasTakenDamage = true;
                                    Debug.Log("HasTakenDamage");
                                }
                            }
                            if (!hasTakenDamage)
                            {
                                GameObject selEnemy = enemy.gameObject;
                                selEnemy.GetComponent<Enemy>().Stun(player.GetComponent<Player>().stunForceTime);
                                var selEnemyPos = selEnemy.transform.position - player.transform.position;
                                Vector2 selEnemyPos1 = selEnemyPos.normalized;
                                // The impulse uses the normalized x of the direction from player
                                // to enemy and a fixed 1 upward, so an enemy straight to the right
                                // gets (1, 1).
                                selEnemy.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2((1 * player.transform.position.x >= selEnemy.transform.position.x) ? selEnemyPos1.x : selEnemyPos1.x, 1), ForceMode2D.Impulse);
                                // Damage is passed as a negative health change, and the pop-up
                                // shows the same boosted attackDamage.
                                selEnemy.GetComponent<Enemy>().SetHealth(-player.GetComponent<Player>().attackDamage);

                                GameObject popUpTextPrefab = Instantiate(popUpText, selEnemy.transform.position, Quaternion.Euler(selEnemy.transform.eulerAngles));
                                popUpTextPrefab.GetComponent<TextMeshPro>().text = "" + (player.GetComponent<Player>().attackDamage);

                                // Records this power-up's object, not the player, as the last
                                // hitter.
                                selEnemy.GetComponent<Enemy>().lastHit = this.gameObject;
                                targets.Add(selEnemy);
                            }
                        }
                    }
                    foreach (Collider2D obstacle in hitBlocks)
                    {
                        if (obstacle.gameObject.GetComponent<Block>())
                        {
                            // Passing minus the block's own health removes all of it in one hit,
                            // e.g. health 30 gives SetHealth(-30, player).
                            obstacle.gameObject.GetComponent<Block>().SetHealth(-(obstacle.gameObject.GetComponent<Block>().health), player);

                        }
                    }
                    // Spawns at the first child of the player's fifth child, so the player's child
                    // order must keep that transform in place.
                    GameObject abilityParticle = Instantiate(abilityParticleEffect, player.transform.GetChild(4).GetChild(0).position, abilityParticleEffect.transform.rotation);
                    abilityParticle.GetComponent<Destroy>().enabled = true;
                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
                case PowerUpType.invulnerability:

                    // The armor gain of 100000 is taken off again in DeactivatePowerUp.
                    player.GetComponent<Player>().armor += 100000;

                    if (cooldown <= 0)
                    {
                        abilityActive = true;
                        cooldown = maxCoolDown;
                    }
                    break;
             
            }
        }
    }

    /// <summary>
    /// Reverses the matching activation case and clears abilityActive; types that changed no Player
    /// value only clear the flag.
    /// </summary>
    void DeactivatePowerUp()
    {

        
        switch (powerUpType)
        {
            case PowerUpType.attackPlus:
                player.GetComponent<Player>().attackDamage -= 5 * powerUpMultiplier;
                abilityActive = false;
                break;
            case PowerUpType.healthDefenseSpeedPlus:
                player.GetComponent<Player>().currentHealth -= 5 * powerUpMultiplier;
                player.GetComponent<Player>().maxHealth -= 5 * powerUpMultiplier;
                player.GetComponent<Player>().armor -= 5 * powerUpMultiplier;
                player.GetComponent<Player>().speed -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().cappedVelocity -= 0.2f * powerUpMultiplier;
                abilityActive = false;
                break;
            case PowerUpType.slowMotion:
                abilityActive = false;
                break;
            case PowerUpType.miningPlus:
                // Drop rate returns to 1 and the boost flag is cleared.
                player.GetComponent<Player>().dropRate = 1;
                player.GetComponent<Player>().increaseDropRate = false;
                abilityActive = false;
                break;
            case PowerUpType.flameBurst:
                abilityActive = false;
                break;
            case PowerUpType.fireball:
                abilityActive = false;
                break;
            case PowerUpType.speedJumpPlus:
                player.GetComponent<Player>().speed -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().aButton.GetComponent<AButton>().jumpForce -= 0.4f * powerUpMultiplier;
                player.GetComponent<Player>().cappedVelocity -= 0.2f * powerUpMultiplier;
                abilityActive = false;
                break;
            case PowerUpType.iceball:
                abilityActive = false;
                break;
            case PowerUpType.iceBurst:
                abilityActive = false;
                break;
            case PowerUpType.bomb:
                abilityActive = false;
                break;
            case PowerUpType.shield:
                abilityActive = false;
                break;
            case PowerUpType.superSlash:
                player.GetComponent<Player>().attackForce /= 3;
                player.GetComponent<Player>().attackDamage -= GameObject.Find("GameManager").GetComponent<GameManager>().currentLevel;
                player.GetComponent<Player>().stunForceTime /= 3;
                // Sends release messages to aButton as if its touch had ended; by default
                // SendMessage logs an error when no component on that object has a method with the
                // name.
                aButton.SendMessage("OnTouchUp", new Vector3());
                aButton.SendMessage("OnTouchExit", new Vector3());
                abilityActive = false;
                break;
            case PowerUpType.invulnerability:

                player.GetComponent<Player>().armor -= 100000;

                abilityActive = false;
                break;
        }
    }
}
