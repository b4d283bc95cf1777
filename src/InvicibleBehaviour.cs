/*
 * Pickup that, on player contact, plays a sound, sends the player's PlayerKinematics the
 * OnEnterInvicible message, and hands itself back to the object pool; it is also handed back once
 * the player passes it by more than 30 units on z.
 */
using UnityEngine;

public class InvicibleBehaviour : MonoBehaviour {

	protected PlayerKinematics player;
	float countTime;
	float duration = 2f;
	void OnTriggerEnter(Collider other)
	{
		GameObject obj = other.gameObject;
		if(obj.tag.Equals("Player"))
		{
			OnTheRunInterfaceSounds.Instance.SendMessage("PlayGeneralInterfaceSound", OnTheRunInterfaceSounds.InterfaceSoundsType.GetInvicibleProp);
			obj.GetComponent<PlayerKinematics>().SendMessage("OnEnterInvicible", SendMessageOptions.DontRequireReceiver);

			OnTheRunObjectsPool.Instance.NotifyDestroyingParent(gameObject, OnTheRunObjectsPool.ObjectType.InvicibleProp);
		}
	}

	void Update()
	{
		if(player == null)
		{
			// Looked up on the first Update, then cached.
			player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerKinematics>();
		}

		float playerPosZ = player.PlayerRigidbody.position.z;

		// Example: player z 150, pickup z 115 gives 35, above 30, so it is recycled.
		if(playerPosZ - gameObject.transform.position.z > 30)
		{
			OnTheRunObjectsPool.Instance.NotifyDestroyingParent(gameObject, OnTheRunObjectsPool.ObjectType.InvicibleProp);
		}
	}
}
