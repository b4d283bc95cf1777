// Does the engine's part: builds the scene's objects, calls Awake, Start, OnTriggerEnter and Update, prints what came back.
using System;
using System.Collections.Generic;
using UnityEngine;

// Each argument names a chapter whose Unlock key is set to 1 before PvpManager starts, for example
// chapter4, the last id in the list below.
foreach (string id in args)
    EncryptedPlayerPrefs.SetInt(id + "Unlock", 1);

// AddComponent runs Awake at once, so RecordOperation.instance is already set when the PvpManager
// is created.
new GameObject().AddComponent<RecordOperation>();
PvpManager pvp = new GameObject().AddComponent<PvpManager>();
pvp.chapterIds = new List<string> { "chapter1", "chapter2", "chapter3", "chapter4" };
AudioSource sound = new GameObject().AddComponent<AudioSource>();
// The single source sits at index 0, which is the index of GetInvicibleProp.
new GameObject().AddComponent<OnTheRunInterfaceSounds>().sounds = new[] { sound };
OnTheRunObjectsPool pool = new GameObject().AddComponent<OnTheRunObjectsPool>();
GameObject player = new GameObject { tag = "Player" };
Rigidbody body = player.AddComponent<Rigidbody>();
Collider collider = player.AddComponent<Collider>();
PlayerKinematics kinematics = player.AddComponent<PlayerKinematics>();
GameObject[] pickups = { new GameObject(), new GameObject() };
for (int i = 0; i < pickups.Length; i++)
{
    pickups[i].transform.position = new Vector3 { z = 50 + 50 * i };
    pickups[i].AddComponent<InvicibleBehaviour>();
}

// The stub's AddComponent runs only Awake, so Start is sent by hand here, and RequireReceiver
// makes a missing Start throw.
pvp.SendMessage("Start", SendMessageOptions.RequireReceiver);
Console.WriteLine("Opponent name: " + pvp.RandomName());
pvp.SetRecordRoleData();
Console.WriteLine("Opponent record folder: " + pvp.GetRecordDir());

// The player drives on, touching the first pickup at z 50 and passing the second at z 100.
for (int z = 0; z <= 150; z += 10)
{
    body.position = new Vector3 { z = z };
    // Only the first pickup is touched. Once it is pooled it is inactive, so later Update messages
    // to it are dropped. The second pickup, at z 100, should return to the pool when the player
    // reaches 140, the first step more than 30 past it.
    if (z == 50)
        pickups[0].SendMessage("OnTriggerEnter", collider);
    foreach (GameObject pickup in pickups)
        pickup.SendMessage("Update", SendMessageOptions.RequireReceiver);
}
Console.WriteLine("GetInvicibleProp sound playing: " + sound.isPlaying);
Console.WriteLine("Player invincible: " + kinematics.isInvicible);
for (int i = 0; i < pickups.Length; i++)
    Console.WriteLine("Pickup " + (i + 1) + " back in the pool: " + pool.pooled[OnTheRunObjectsPool.ObjectType.InvicibleProp].Contains(pickups[i]));
