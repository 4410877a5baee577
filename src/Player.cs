/*
 * Drives a 2D player character: it keeps health, attack and shot cooldowns, a per-resource count
 * dictionary, the active kill quest and the chosen class, and writes their values to UI text and a
 * health bar. Awake builds the dictionary and caches the Animator, Rigidbody2D and armor
 * components. Update then regenerates health, counts down the cooldowns, clamps horizontal speed
 * and calls GameOver at zero health. Melee hits come from the trigger callbacks, and kills of
 * Zombie or Orc clones feed achievements and the current quest, whose reward flows through
 * AddBlocks. The two SetPlayerClass overloads pick a class from a UI panel or a string, then set
 * the sword sprite and playerClassMultiplier.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class Player : MonoBehaviour
{
    public QuestInfo currentQuest;
    public GameObject playerClassWindow;
    public GameObject classAbilities;

	public enum PlayerClass {
		NONE,
		WARRIOR,
		MAGE,
		TANK,
		ASSASSIN
	}
	/// <summary>
	/// Starts as NONE, the enum's first member, until one of the SetPlayerClass overloads assigns a
	/// class.
	/// </summary>
	public PlayerClass playerClass;

	/// <summary>
	/// Resource counts keyed by names such as "Grey_Matter". AddBlocks uses the indexer with +=, so
	/// every key it touches must already have been added in Awake, or a KeyNotFoundException is
	/// thrown.
	/// </summary>
	public Dictionary<string, int> blocks = new Dictionary<string, int>();

	public bool unlockAllCosmetics;
	public bool addCash;

	public int dropRate = 1;
	/// <summary>
	/// GameOver deletes the survival save only when this is exactly 0.
	/// </summary>
	public int lives = 0;
	public int score = 0;

	public float speed = 5.0f;
	public float cappedVelocity = 2.0f;

	/// <summary>
	/// Shot cooldown in seconds. Update lowers it while canFire is false, and FireProjectile sets
	/// it back to 0.25 after using a shot.
	/// </summary>
	public float projectileTimer = 0.25f;
	public float attackDamage = 10f;
	public Vector2 attackForce = new Vector2(2.0f, 2.0f);
	/// <summary>
	/// A countdown rather than a rate. Update subtracts frame time every frame, a melee hit is
	/// allowed once it drops below zero, and each hit resets it to initialAttackSpeed. With 1.0,
	/// hits land at most about once per second.
	/// </summary>
	public float attackSpeed = 1.0f;
	public float initialAttackSpeed = 1.0f;
	public float stunForceTime = 1.0f;

	public float armor = 10f;
	public float block = 10f;

	public float miningAmplifier = 1.0f;

	public float maxHealth = 100;
	public float currentHealth = 100;
	/// <summary>
	/// Seconds until the next regeneration tick; Update always resets it to 1, not to its inspector
	/// value.
	/// </summary>
	public float healthUpTimer = 1f;
	public float healthUpAmplifier = 1f;

    /// <summary>
    /// SetPlayerClass sets it to 0.2 for Warrior, 0.25 for Mage and 0.3 for Tank or Assassin; this
    /// class only writes it.
    /// </summary>
    public float playerClassMultiplier = 0.25f;

	public GameObject healthBar;
	public GameObject gameOverText;
	public GameObject bButton;
	public GameObject aButton;
	public GameObject upButton;

	public GameObject bloodSplash;
	public GameObject damagePopUp;
	public GameObject currentAfterImage;
	public GameObject currentAura;

	public GameObject fireBall;
	public GameObject fireBallPowerEffect;

    public Vector2 helmPos = new Vector2(-0.001000001f, 0.06210017f);
    public Vector2 chestPos = new Vector2(-0.016f, -0.03219986f);
    public Vector2 pantsPos = new Vector2(-0.016f, -0.09559989f);

	public GameManager gameManager;
	public Shop shop;

	public string playerSkins;
	#region UI Elements
	public Text GreyMatter;
	public Text GreenMatter;
	public Text YellowMatter;
	public Text OrangeMatter;
	public Text RedMatter;
	public Text DragonMatter;
	public Text DiamondMatter;
	public Text WhiteMatter;
	public Text BlackMatter;
	public Text RainbowMatter;

	public TextMeshPro scoreText;
	public TextMeshPro currentAndMaxHealth;
	#endregion

	/// <summary>
	/// Starts false, so the first shot becomes available only after projectileTimer has counted
	/// down.
	/// </summary>
	bool canFire = false;
	public bool increaseDropRate = false;

	public Animator anim;

	Rigidbody2D rb2d;

	Armor chestPlate;
	Armor pants;
	Armor helm;
	Pickaxe pickaxe;
	Sword sword;

	private void Awake()
	{
        // Gives the trigger callbacks a non-null quest to read before any quest is assigned.
        currentQuest = new QuestInfo();

		//Check if we should add cash
		if (addCash)
		{
			//Add blocks
			blocks.Add("Grey_Matter", 10000);
			blocks.Add("Green_Matter", 10000);
			blocks.Add("Yellow_Matter", 10000);
			blocks.Add("Orange_Matter", 10000);
			blocks.Add("Red_Matter", 10000);
			blocks.Add("Dragon_Matter", 10000);
			blocks.Add("Diamond_Matter", 10000);
			blocks.Add("White_Matter", 10000);
			blocks.Add("Black_Matter", 100000);
			blocks.Add("Rainbow_Matter", 10000);
		}
		else {
			//Add blocks
			blocks.Add("Grey_Matter", 0);
			blocks.Add("Green_Matter", 0);
			blocks.Add("Yellow_Matter", 0);
			blocks.Add("Orange_Matter", 0);
			blocks.Add("Red_Matter", 0);
			blocks.Add("Dragon_Matter", 0);
			blocks.Add("Diamond_Matter", 0);
			blocks.Add("White_Matter", 0);
			blocks.Add("Black_Matter", 0);
			blocks.Add("Rainbow_Matter", 10000);
		}

		foreach (KeyValuePair<string, int> block in blocks)
		{
		}

		anim = GetComponent<Animator>();
		rb2d = GetComponent<Rigidbody2D>();
		// Depends on child order: child 0 holds the helm, child 1 the chest plate and child 2 the
		// pants, each on that child's first child. Reordering the hierarchy changes which Armor is
		// found.
		chestPlate = transform.GetChild(1).GetChild(0).gameObject.GetComponent<Armor>();
		pants = transform.GetChild(2).GetChild(0).gameObject.GetComponent<Armor>();
		helm = transform.GetChild(0).GetChild(0).gameObject.GetComponent<Armor>();

	}

	private void Update()
	{
		if(currentHealth < maxHealth)
		{
			// Regenerates only below maxHealth. With healthUpAmplifier 1 at 60 fps, the timer
			// loses about 0.0167 per frame, so after roughly 60 frames one point of health is
			// added and the timer restarts at 1.
			healthUpTimer -= Time.deltaTime;

			if(healthUpTimer <= 0)
			{
				currentHealth += healthUpAmplifier;
				healthUpTimer = 1;
			}
		}

		// Has no lower bound, so after a pause the next contact hits immediately.
		attackSpeed -= Time.deltaTime;

		// While a shot is ready, canFire is true and neither branch changes the timer. Once the
		// timer reaches zero, the next frame flips canFire.
		if (projectileTimer >= 0 && canFire == false) {
			projectileTimer -= Time.deltaTime;
		}
		else if(projectileTimer <= 0)
        {
			canFire = true;
        }

		// Shrinks the bar on x to the health fraction, e.g. 25 of 100 gives a scale of 0.25.
		healthBar.transform.localScale = new Vector3(currentHealth / maxHealth, 1, 1);

		// Runs on every frame that health stays at or below zero, because Update keeps running
		// after GameOver sets Time.timeScale to 0.
		if (currentHealth <= 0)
		{
			GameOver();
		}

		// Clamps horizontal speed to ±cappedVelocity whatever caused it, leaving vertical speed
		// untouched.
		if (rb2d.velocity.x > cappedVelocity)
		{
			rb2d.velocity = new Vector2(cappedVelocity, rb2d.velocity.y);
		}

		if (rb2d.velocity.x < -cappedVelocity)
		{
			rb2d.velocity = new Vector2(-cappedVelocity, rb2d.velocity.y);
		}

        currentAndMaxHealth.text = currentHealth + "/" + maxHealth;

    }
    public bool canJump = true;
	private void FixedUpdate()
	{
		// Grounded means a 0.05-radius circle 0.1 units below the pivot touches the Ground layer.
		// The next check treats standing on an Enemy-layer collider the same way.
		canJump = Physics2D.OverlapCircle(transform.position + new Vector3(0,-0.1f), 0.05f, LayerMask.GetMask("Ground"));

		if (Physics2D.OverlapCircle(transform.position + new Vector3(0, -0.1f), 0.05f, LayerMask.GetMask("Enemy"))){
			canJump = true;
        }

	}

	public void MovePlayer(Vector2 dir)
	{
		// Only horizontal input is used, and x is reduced to -1, 0 or 1, so speed does not depend
		// on stick deflection.
		dir.y = 0;

		if (dir.x < 0)
		{
			// The quaternion (0,180,0,0) points along the Y axis, a half turn that faces the
			// character left. The trigger callbacks read this back as localEulerAngles.y of 180 to
			// push enemies left.
			transform.rotation = new Quaternion(0, 180, 0, 0);
            try {
                currentAfterImage.GetComponent<ParticleSystemRenderer>().flip = new Vector3(1, 0, 0);
            }
			catch
            {
				//Do nothing, when in the shop, currentAfterImage isset so catch it.
            }
            dir.x = -1;
			anim.SetBool("Walking", true);
		}
		else if (dir.x > 0)
		{
			transform.rotation = new Quaternion(0, 0, 0, 0);
            try
            {
                currentAfterImage.GetComponent<ParticleSystemRenderer>().flip = new Vector3(0, 0, 0);
            }
            catch
            {
                //Do nothing, when in the shop, currentAfterImage isset so catch it.
            }
            dir.x = 1;
			anim.SetBool("Walking", true);
		}

		// Adds speed only while under the cap. With speed 5 and deltaTime 0.02, each call adds 0.1
		// to horizontal velocity.
		if (rb2d.velocity.x < cappedVelocity && rb2d.velocity.x > -cappedVelocity)
		{
            rb2d.velocity += (dir * speed * Time.deltaTime);
        }
    }

	/// <summary>
	/// Returns canJump whether or not force was applied. The check on vertical velocity under 1.0
	/// stops a press while already rising from adding a second impulse. The sideways part of the
	/// impulse comes from the Horizontal axis, between -1 and 1.
	/// </summary>
	public bool Jump(float jumpForce)
	{
		if (canJump)
		{
			//Fixes the double jump.
			if (rb2d.velocity.y < 1.0f)
			{
				rb2d.AddForce(new Vector2(Input.GetAxis("Horizontal"), jumpForce), ForceMode2D.Impulse);
			}
		}

		return canJump;
	}

	public void FireProjectile(Vector2 dir) {

        // Uses the ready shot and restarts the 0.25-second cooldown that Update counts down.
        if (canFire == true)
        {
			canFire = false;
			projectileTimer = 0.25f;
		}
    }

	//Heal/damage the player.
	public void SetHealth(float value) {
        // A negative value damages and a positive one heals. The result is floored at 0 but not
        // capped at maxHealth, e.g. 5 plus -20 gives 0.
        if ((currentHealth + value) >= 0)
        {
            currentHealth += value;
        }
        else {
			currentHealth = 0;
		}
	}
	//Add blocks
	public void AddBlocks(string blocks, int amount) {

		// Tiered names such as "Level3Red" and the base key all map onto one of the five lower
		// keys. The other five keys accept only their exact name, and unknown names change
		// nothing. The parameter hides the field, hence this.blocks. A negative amount subtracts
		// with no floor.
		if (blocks == "Level1Grey" || blocks == "Level2Grey" || blocks == "Level3Grey" || blocks == "Level4Grey" || blocks == "Grey_Matter")
		{
			this.blocks["Grey_Matter"] += amount;
			GreyMatter.text = "" + this.blocks["Grey_Matter"];
		}
		else if (blocks == "Level1Green" || blocks == "Level2Green" || blocks == "Level3Green" || blocks == "Level4Green" || blocks == "Green_Matter") {

			this.blocks["Green_Matter"] += amount;
			GreenMatter.text = "" + this.blocks["Green_Matter"];
		}
		else if (blocks == "Level1Yellow" || blocks == "Level2Yellow" || blocks == "Level3Yellow" || blocks == "Level4Yellow" || blocks == "Yellow_Matter") {

			this.blocks["Yellow_Matter"] += amount;
			YellowMatter.text = "" + this.blocks["Yellow_Matter"];
		}
		else if (blocks == "Level1Orange" || blocks == "Level2Orange" || blocks == "Level3Orange" || blocks == "Level4Orange" || blocks == "Orange_Matter") {

			this.blocks["Orange_Matter"] += amount;
			OrangeMatter.text = "" + this.blocks["Orange_Matter"];

		}
		else if (blocks == "Level1Red" || blocks == "Level2Red" || blocks == "Level3Red" || blocks == "Level4Red" || blocks == "Red_Matter") {

			this.blocks["Red_Matter"] += amount;
			RedMatter.text = "" + this.blocks["Red_Matter"];

		}
		else if (blocks == "Dragon_Matter") {

			this.blocks["Dragon_Matter"] += amount;
			DragonMatter.text = "" + this.blocks["Dragon_Matter"];
		}
		else if (blocks == "Diamond_Matter") {

			this.blocks["Diamond_Matter"] += amount;
			DiamondMatter.text = "" + this.blocks["Diamond_Matter"];

		}
		else if (blocks == "White_Matter") {

			this.blocks["White_Matter"] += amount;
			WhiteMatter.text = "" + this.blocks["White_Matter"];
		}
		else if (blocks == "Black_Matter") {

			this.blocks["Black_Matter"] += amount;
			BlackMatter.text = "" + this.blocks["Black_Matter"];

		}else if (blocks == "Rainbow_Matter")
		{
			this.blocks["Rainbow_Matter"] += amount;
			RainbowMatter.text = "" + this.blocks["Rainbow_Matter"];
		}
	}

    //Show the game over screen and pause the game.
    public void GameOver()
    {
		if(lives == 0)
        {
			// The save is deleted only on the last life. The game-over text and the freeze happen
			// either way.
			GameController.control.DeleteSurvivalSave();
		}

        gameOverText.SetActive(true);
        // A timeScale of 0 stops physics and scaled deltaTime, which halts every timer in Update.
        Time.timeScale = 0;
    }

	private void OnTriggerEnter2D(Collider2D collision)
	{
		// A hit needs an Enemy-tagged collider, the static A-button flag set and child 4 active;
		// child 4 holds the sword sprite that SetPlayerClass changes. The cooldown check follows.
		if (collision.gameObject.CompareTag("Enemy") && AButton.aButtonInUse == true && transform.GetChild(4).gameObject.activeSelf)
		{
			if (attackSpeed < 0)
			{
				// Child 2 of the GameController object is activated before its AudioSource plays
				// the hit sound.
				GameController.control.gameObject.transform.GetChild(2).gameObject.SetActive(true);
				GameController.control.gameObject.transform.GetChild(2).gameObject.GetComponent<AudioSource>().Play();

				collision.gameObject.GetComponent<Enemy>().SetHealth(-attackDamage);
				collision.gameObject.GetComponent<Enemy>().Stun(stunForceTime);

                Instantiate(collision.gameObject.GetComponent<Enemy>().bloodSplash, collision.gameObject.transform.position, Quaternion.identity);

                // The damage pop-up is parented to the enemy 0.1 units above it, so it follows the
                // enemy as it moves.
                TextMeshPro amount = Instantiate(damagePopUp, new Vector3(collision.gameObject.transform.position.x, collision.gameObject.transform.position.y + 0.1f, collision.gameObject.transform.position.z), Quaternion.identity, collision.gameObject.transform).GetComponent<TextMeshPro>();
                amount.text = "-" + attackDamage;

                // Knockback direction follows facing. Facing left mirrors attackForce.x and keeps
                // its upward part.
                if (transform.localEulerAngles.y == 180f)
				{
					collision.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-attackForce.x, attackForce.y), ForceMode2D.Impulse);

				}
				else {
					collision.gameObject.GetComponent<Rigidbody2D>().AddForce(attackForce, ForceMode2D.Impulse);

				}


				attackSpeed = initialAttackSpeed;
			}

			// Runs whether or not the cooldown allowed a hit this time. Names are matched against
			// Unity's "(Clone)" suffix, so only instantiated prefabs named Zombie or Orc count.
			if (collision.gameObject.GetComponent<Enemy>().currentHealth <= 0)
			{
				switch (collision.gameObject.name)
				{
					case "Zombie(Clone)":
						AchievementSystem.achieve.EnemiesKilled("Zombie", 1);
						Debug.Log("Achievement Updated");

						if (currentQuest.questAvailable)
						{
							if (currentQuest.quest == QuestInfo.Quests.KillAllZombies)
							{
								Debug.Log("Quest Active");
								currentQuest.monstersKilled++;
								currentQuest.questText.text = "<b>Kill All Zombies:</b><color=red>" + currentQuest.monstersKilled + "/" + currentQuest.difficultyLevel + "</color> zombies killed.";
								// With difficultyLevel 5, the fifth matching kill pays itemToEarn
								// through AddBlocks, then replaces the quest with a fresh
								// QuestInfo.
								if (currentQuest.monstersKilled >= currentQuest.difficultyLevel)
								{
									Debug.Log("Quest completed");
									AddBlocks(currentQuest.itemToEarn, currentQuest.amountOfitemToEarn);

									currentQuest.questAvailable = false;
									currentQuest = new QuestInfo();

								}
							}
						}

						break;
					case "Orc(Clone)":
						AchievementSystem.achieve.EnemiesKilled("Orc", 1);

						if (currentQuest.questAvailable)
						{
							if (currentQuest.quest == QuestInfo.Quests.KillAllOrcs)
							{

								currentQuest.monstersKilled++;
								currentQuest.questText.text = "<b>Kill All Orcs:</b><color=red>" + currentQuest.monstersKilled + "/" + currentQuest.difficultyLevel + "</color> orcs killed.";
								Debug.Log("Quest Active");
								if (currentQuest.monstersKilled >= currentQuest.difficultyLevel)
								{
									Debug.Log("Quest completed");
									AddBlocks(currentQuest.itemToEarn, currentQuest.amountOfitemToEarn);

									currentQuest.questAvailable = false;
									currentQuest = new QuestInfo();
								}
							}
						}

						break;
				}
			}
		}
	}

	private void OnTriggerStay2D(Collider2D collision)
	{
		// Repeats the hit on every physics step the colliders keep overlapping, so holding the
		// button against an enemy strikes once every initialAttackSpeed seconds.
		if (collision.gameObject.CompareTag("Enemy") && AButton.aButtonInUse == true && transform.GetChild(4).gameObject.activeSelf)
		{
			if (attackSpeed < 0)
			{
				GameController.control.gameObject.transform.GetChild(2).gameObject.SetActive(true);
				GameController.control.gameObject.transform.GetChild(2).gameObject.GetComponent<AudioSource>().Play();

				collision.gameObject.GetComponent<Enemy>().SetHealth(-attackDamage);
				collision.gameObject.GetComponent<Enemy>().Stun(stunForceTime);

				Instantiate(collision.gameObject.GetComponent<Enemy>().bloodSplash, collision.gameObject.transform.position, Quaternion.identity);

				TextMeshPro amount = Instantiate(damagePopUp, new Vector3(collision.gameObject.transform.position.x, collision.gameObject.transform.position.y + 0.1f, collision.gameObject.transform.position.z), Quaternion.identity, collision.gameObject.transform).GetComponent<TextMeshPro>();
				amount.text = "-" + attackDamage;

				if (transform.localEulerAngles.y == 180f)
				{
					collision.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(-attackForce.x, attackForce.y), ForceMode2D.Impulse);

				}
				else {
					collision.gameObject.GetComponent<Rigidbody2D>().AddForce(attackForce, ForceMode2D.Impulse);

				}


				attackSpeed = initialAttackSpeed;
			}
		}

		// Sits outside the attack condition and first checks for an Enemy component, so it applies
		// to any overlapping object whose health is at or below zero.
		if (collision.gameObject.GetComponent<Enemy>() && collision.gameObject.GetComponent<Enemy>().currentHealth <= 0)
		{
			switch (collision.gameObject.name)
			{
				case "Zombie(Clone)":
					AchievementSystem.achieve.EnemiesKilled("Zombie", 1);

					Debug.Log("Achievement Updated");

					if (currentQuest.questAvailable)
					{
						if (currentQuest.quest == QuestInfo.Quests.KillAllZombies)
						{
							Debug.Log("Quest Active");
							currentQuest.monstersKilled++;
							currentQuest.questText.text = "<b>Kill All Zombies:</b><color=red>" + currentQuest.monstersKilled + "/" + currentQuest.difficultyLevel + "</color> zombies killed.";
							if (currentQuest.monstersKilled >= currentQuest.difficultyLevel)
							{
								AddBlocks(currentQuest.itemToEarn, currentQuest.amountOfitemToEarn);
								currentQuest.questAvailable = false;
								currentQuest = new QuestInfo();

							}
						}
					}

					break;
				case "Orc(Clone)":
					AchievementSystem.achieve.EnemiesKilled("Orc", 1);

					if (currentQuest.questAvailable)
					{
						if (currentQuest.quest == QuestInfo.Quests.KillAllOrcs)
						{

							currentQuest.monstersKilled++;
							currentQuest.questText.text = "<b>Kill All Orcs:</b><color=red>" + currentQuest.monstersKilled + "/" + currentQuest.difficultyLevel + "</color> orcs killed.";
							if (currentQuest.monstersKilled >= currentQuest.difficultyLevel)
							{
								Debug.Log(currentQuest.difficultyLevel);
								AddBlocks(currentQuest.itemToEarn, currentQuest.amountOfitemToEarn);
								currentQuest.questAvailable = false;
                                currentQuest = new QuestInfo();
                            }
						}
					}

					break;
			}
		}
		

	}

    //Update the score
    public void UpdateScore(float val) {
		// The cast truncates toward zero, e.g. 2.9 adds 2 and -1.5 adds -1.
		score += (int)val;
		scoreText.text = "" + score;
    }

	public void SetPlayerClass(GameObject pClass) {

		string test = "";
		int i = 0;

		// Takes the class name from the Text on the first child of the first active panel child.
		// The scan gives up after four inactive children. If nothing matches, playerClass keeps
		// its previous value, and the second switch re-applies that class's multiplier.
		foreach (Transform child in pClass.transform) {
			if (child.gameObject.activeSelf == true)
			{
				//The text holds the value i.e. Warrior, Mage, Tank, etc.
				//Sets the text for the style of player
				test = child.gameObject.transform.GetChild(0).gameObject.GetComponent<Text>().text;
				break;
			}

			i++;

			if(i == 4)
            {
				break;
            }

		}

		switch (test)
		{
			case "Warrior":
				playerClass = PlayerClass.WARRIOR;

				// shop.classSwords is indexed 0 to 3 as Warrior, Mage, Tank, Assassin, the same
				// order in both overloads.
				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[0];

				break;
			case "Mage":
				playerClass = PlayerClass.MAGE;

				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[1];
				// Only this path raises the Mage sword by 0.02.
				transform.GetChild(4).GetChild(0).localPosition = new Vector3(0, 0.02f);

				break;
			case "Tank":
				playerClass = PlayerClass.TANK;
				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[2];

				// Only this path activates child 10 for the Tank.
				transform.GetChild(10).gameObject.SetActive(true);

				break;
			case "Assassin":
				playerClass = PlayerClass.ASSASSIN;
				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[3];

				break;
		}

		switch(playerClass)
        {
			case PlayerClass.NONE:
				break;

			case PlayerClass.WARRIOR:

				playerClassMultiplier = 0.2f;

				break;

			case PlayerClass.MAGE:

				playerClassMultiplier = 0.25f;

				break;

			case PlayerClass.TANK:

				playerClassMultiplier = 0.3f;

				break;

			case PlayerClass.ASSASSIN:

				playerClassMultiplier = 0.3f;

				break;
		}
	}

	public void SetPlayerClass(string pClass)
    {
		// An unrecognised string leaves the previous class in place, and the second switch applies
		// it again.
		switch (pClass)
		{
			case "Warrior":
				playerClass = PlayerClass.WARRIOR;

				break;
			case "Mage":
				playerClass = PlayerClass.MAGE;

				break;
			case "Tank":
				playerClass = PlayerClass.TANK;

				break;
			case "Assassin":
				playerClass = PlayerClass.ASSASSIN;
				break;
		}

		switch (playerClass)
		{
			case PlayerClass.NONE:
				break;

			case PlayerClass.WARRIOR:

				playerClassMultiplier = 0.2f;

				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[0];

				// Exactly one of the four ability panels under classAbilities is left active: the
				// one whose index matches the class order.
				classAbilities.transform.GetChild(0).gameObject.SetActive(true);
                classAbilities.transform.GetChild(1).gameObject.SetActive(false);
				classAbilities.transform.GetChild(2).gameObject.SetActive(false);
                classAbilities.transform.GetChild(3).gameObject.SetActive(false);
                break;

			case PlayerClass.MAGE:

				playerClassMultiplier = 0.25f;

				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[1];

				classAbilities.transform.GetChild(1).gameObject.SetActive(true);
				classAbilities.transform.GetChild(0).gameObject.SetActive(false);
				classAbilities.transform.GetChild(2).gameObject.SetActive(false);
				classAbilities.transform.GetChild(3).gameObject.SetActive(false);
				break;

			case PlayerClass.TANK:

				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[2];

				classAbilities.transform.GetChild(2).gameObject.SetActive(true);
				classAbilities.transform.GetChild(0).gameObject.SetActive(false);
				classAbilities.transform.GetChild(1).gameObject.SetActive(false);
				classAbilities.transform.GetChild(3).gameObject.SetActive(false);

				playerClassMultiplier = 0.3f;

				break;

			case PlayerClass.ASSASSIN:
				playerClassMultiplier = 0.3f;

				transform.GetChild(4).GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = shop.classSwords[3];

				classAbilities.transform.GetChild(3).gameObject.SetActive(true);
				classAbilities.transform.GetChild(1).gameObject.SetActive(false);
				classAbilities.transform.GetChild(2).gameObject.SetActive(false);
				classAbilities.transform.GetChild(0).gameObject.SetActive(false);

				break;
		}
	}
}
