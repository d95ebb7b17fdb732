/*
 * Gives every test class a scene, the player, and helpers to place prefabs and read velocity,
 * activity and messages. Tests in this assembly run one at a time, so they never share the
 * environment variable that points at the save folder.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test: the example's scene anew, and a save folder of its own.
public abstract class SceneTest
{
    /// <summary>
    /// Field initializers run in order, so the scene and its save folder are set up before
    /// Player.GetInstance is called.
    /// </summary>
    protected readonly StageScene scene = Load();
    protected readonly Player player = Player.GetInstance();
    protected Genji genji => scene.genji;
    protected Collider2D hero => genji.GetComponent<Collider2D>();

    static StageScene Load()
    {
        // A new temporary folder for each test keeps one test's save files away from the next.
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Directory.CreateTempSubdirectory().FullName);
        return new StageScene();
    }
    protected static T Place<T>(T prefab, float x, float y = 0) where T : Component
    {
        // The prefab itself is moved before it is cloned, so it keeps that position until the next
        // placement.
        prefab.transform.position = new Vector3(x, y);
        return UnityEngine.Object.Instantiate(prefab);
    }
    protected static float Velocity(Component component) => component.GetComponent<Rigidbody2D>().velocity.x;
    protected static bool Shown(Component component) => component.gameObject.activeSelf;
    /// <summary>
    /// SendMessage calls the named method with the given argument on every component of the
    /// target's object.
    /// </summary>
    protected static void Hit(Component target, string message, object with) => target.gameObject.SendMessage(message, with);
}
