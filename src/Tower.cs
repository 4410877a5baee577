/*
 * Runs a tower whose behaviour depends on its TowerType. Start wraps the component in a Customize
 * object, which builds an IceTower or FireTower helper. Unity's Update and OnTriggerEnter
 * callbacks pass through Customize's switch to that helper. The helpers copy the cooldown, slow
 * time and projectile from the component when they are built, so later changes to those fields on
 * the component do not reach them. A FireTower calls the component's ShootProjectile each time its
 * cooldown runs out, while an IceTower only logs.
 */
using UnityEngine;

public class Tower : MonoBehaviour
{
    // Ice Tower Variables
    // how long the tower should slow a unit
    public bool canSlow;
    public float maxSlowTime;
    public float slowTime;

    // General for all Towers
    public float abilityCoolDown;
    public float maxAbilityCoolDown;

    //Fire variables
    public GameObject projectile;
    public Tower instance;
    public TowerType towerType;

    Customize tower;
  

    void Start()
    {
        instance = this;
        // tower stays null until this runs, and Update and OnTriggerEnter use it without a null
        // check.
        tower = new Customize(towerType, instance);
    }

    // Update is called once per frame
    void Update()
    {
        tower.Update();
    }

    private void OnTriggerEnter(Collider other)
    {
        tower.HandleTriggerEnter(other);
    }

    public void ShootProjectile()
    {
        // Spawns the prefab at the tower's position with no rotation, and the spawned object is
        // not kept.
        Instantiate(projectile, this.transform.position, Quaternion.identity);
    }

    public enum TowerType
    {
        IceTower,
        FireTower
    }
}

public class Customize : Tower
{
    TowerType towerType;
    IceTower ice;
    FireTower fire;

    public Customize(TowerType towerType, Tower baseTower)
    {
        this.towerType = towerType;
        // Only the helper for the given type is built and the other field stays null; every later
        // switch reads this same stored type.
        CreateTower(this.towerType, baseTower);
    }

    public void CreateTower(TowerType tType, Tower baseTower)
    {
        switch (tType)
        {
            case TowerType.IceTower:
                ice = new IceTower(baseTower);
                break;
            case TowerType.FireTower:
                fire = new FireTower(baseTower);
                break;
        }
    }

    public void Update()
    {
        switch (towerType)
        {
            case TowerType.IceTower:
                ice.UpdateThisTower();
                break;
            case TowerType.FireTower:
                fire.UpdateThisTower();
                break;
        }
    }

    public void HandleTriggerEnter(Collider other)
    {
        switch(towerType)
        {
            case TowerType.IceTower:
                ice.TriggerEntered(other);
                break;
            case TowerType.FireTower:
                fire.TriggerEntered(other);
                break;
        }
    }
}

public class IceTower : Tower
{
    public IceTower(Tower baseTower)
    {
        instance = baseTower;
        maxAbilityCoolDown = instance.maxAbilityCoolDown;
        abilityCoolDown = instance.maxAbilityCoolDown;
        maxSlowTime = instance.maxSlowTime;
        projectile = instance.projectile;
    }

    public void UpdateThisTower()
    {
        // slowTime is not copied from the component, so it starts at 0 and the first update
        // freezes at once; after that it fires about every maxSlowTime seconds.
        slowTime -= Time.deltaTime;

        if (slowTime <= 0.0f)
        {           
            FreezeUnit();
            // Resetting to the full maxSlowTime drops any overshoot below zero, so each interval
            // runs slightly longer than maxSlowTime.
            slowTime = maxSlowTime;
        }
    }

    public void FreezeUnit()
    {
        Debug.Log("Unit Froze");
    }

    public void TriggerEntered(Collider col)
    {
        Debug.Log("triggered");
    }
}

public class FireTower : Tower
{
    public FireTower(Tower baseTower)
    {
        instance = baseTower;
        maxAbilityCoolDown = instance.maxAbilityCoolDown;
        abilityCoolDown = instance.maxAbilityCoolDown;
        projectile = baseTower.projectile;
    }

    public void UpdateThisTower()
    {
        // The cooldown starts full, so the first shot comes maxAbilityCoolDown seconds in; with a
        // maximum of 0 it shoots every frame.
        abilityCoolDown -= Time.deltaTime;

        if(abilityCoolDown <= 0)
        {
            // instance is the scene component, so the projectile prefab and spawn position come
            // from it.
            instance.ShootProjectile();
            abilityCoolDown = maxAbilityCoolDown;
            
        }
    }

    public void TriggerEntered(Collider col)
    {
    
    }
}
