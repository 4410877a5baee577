// The example: starts the game's scene on the stand-in engine, holds the right arrow for half a
// second, buys a sword through the shop, runs a frame more and prints what changed.
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        var scene = new DemoScene();
        Engine.RunFrame();
        Report("At the start", scene);

        Input.axes["Horizontal"] = 1;
        for (int frame = 0; frame < 30; frame++)
        {
            Engine.RunFrame();
        }
        Input.axes["Horizontal"] = 0;
        scene.shop.BuySword(scene.swordItem);
        Engine.RunFrame();
        Report("After walking right for 30 frames and buying the Green_Matter sword", scene);
    }

    static void Report(string when, DemoScene scene)
    {
        Player cred = scene.player;
        Console.WriteLine(when + ":");
        Console.WriteLine("  position " + cred.transform.position + ", velocity " + cred.GetComponent<Rigidbody2D>().velocity + ", walking " + cred.anim.GetBool("Walking"));
        Console.WriteLine("  health " + cred.currentAndMaxHealth.text + ", Green_Matter " + cred.blocks["Green_Matter"] + ", Rainbow_Matter " + cred.blocks["Rainbow_Matter"]);
        Console.WriteLine("  attack damage " + cred.attackDamage + ", sword held " + cred.transform.GetChild(4).GetChild(0).name);
    }
}
