using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from the example's scene, freshly built on an emptied engine.
/// </summary>
public abstract class GameTest
{
    protected DemoScene scene;
    protected Player cred;

    protected GameTest()
    {
        Engine.Reset();
        AButton.aButtonInUse = false;
        scene = new DemoScene();
        cred = scene.player;
    }

    protected static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Engine.RunFrame();
        }
    }

    // One frame with a single touch at a world point; the camera maps 60 pixels to a unit.
    protected static void Touch(Vector3 world, TouchPhase phase)
    {
        Input.touches = new[] { new UnityEngine.Touch { position = new Vector2(400 + 60 * world.x, 300 + 60 * world.y), phase = phase } };
        Engine.RunFrame();
        Input.touches = new UnityEngine.Touch[0];
    }

    protected static T Add<T>(string name, Vector3 position, float radius = 0) where T : Component, new()
    {
        GameObject gameObject = DemoScene.Create(name, null, position);
        if (radius > 0)
        {
            gameObject.AddComponent<Collider2D>().radius = radius;
        }
        return gameObject.AddComponent<T>();
    }

    // An enemy overlapping Cred's trigger; a heavy one is not knocked away.
    protected Enemy AddEnemy(string name, float health, float mass = 1)
    {
        GameObject enemy = DemoScene.Create(name, null, new Vector3(0.15f, 0, 0));
        enemy.tag = "Enemy";
        enemy.AddComponent<Rigidbody2D>().mass = mass;
        enemy.AddComponent<Collider2D>().radius = 0.1f;
        Enemy script = enemy.AddComponent<Enemy>();
        script.currentHealth = health;
        script.bloodSplash = DemoScene.Prefab("BloodSplash");
        return script;
    }
}
