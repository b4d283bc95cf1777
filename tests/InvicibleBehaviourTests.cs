/*
 * Places one player, one pickup and the sound and pool singletons in the stub scene, then drives
 * the pickup with the OnTriggerEnter and Update messages the engine would send. Each test builds
 * new objects, and their Awake calls replace the singleton Instances left by earlier tests.
 */
using UnityEngine;
using Xunit;

public class InvicibleBehaviourTests
{
    AudioSource sound = new GameObject().AddComponent<AudioSource>();
    OnTheRunObjectsPool pool = new GameObject().AddComponent<OnTheRunObjectsPool>();
    GameObject player = new GameObject { tag = "Player" };
    GameObject pickup = new GameObject();

    public InvicibleBehaviourTests()
    {
        new GameObject().AddComponent<OnTheRunInterfaceSounds>().sounds = new[] { sound };
        player.AddComponent<Rigidbody>();
        player.AddComponent<PlayerKinematics>();
        pickup.AddComponent<InvicibleBehaviour>();
    }

    /// <summary>
    /// The pool indexer throws KeyNotFoundException unless NotifyDestroyingParent has created the
    /// InvicibleProp list, so this fails loudly when nothing was pooled.
    /// </summary>
    void AssertPooled()
    {
        Assert.False(pickup.activeSelf);
        Assert.Contains(pickup, pool.pooled[OnTheRunObjectsPool.ObjectType.InvicibleProp]);
    }

    [Fact]
    public void PlayerTouchingThePickupBecomesInvicibleAndThePickupIsPooled()
    {
        // A collider on an untagged object should change nothing.
        pickup.SendMessage("OnTriggerEnter", new GameObject().AddComponent<Collider>());
        // Each of the three conditions must be false: no sound, no invincibility, and the pickup
        // still active.
        Assert.False(sound.isPlaying || player.GetComponent<PlayerKinematics>().isInvicible || !pickup.activeSelf);

        pickup.SendMessage("OnTriggerEnter", player.AddComponent<Collider>());
        Assert.True(sound.isPlaying);
        Assert.True(player.GetComponent<PlayerKinematics>().isInvicible);
        AssertPooled();
    }

    [Fact]
    public void PickupMoreThan30BehindThePlayerGoesBackToThePool()
    {
        // The pickup keeps the default z of 0, so at 30 the player is exactly 30 ahead, which is
        // not enough, while 30.5 crosses the limit.
        player.GetComponent<Rigidbody>().position = new Vector3 { z = 30 };
        pickup.SendMessage("Update", SendMessageOptions.RequireReceiver);
        Assert.True(pickup.activeSelf);

        player.GetComponent<Rigidbody>().position = new Vector3 { z = 30.5f };
        pickup.SendMessage("Update", SendMessageOptions.RequireReceiver);
        AssertPooled();
    }
}
