/*
 * Sets its invincibility flag on an OnEnterInvicible message, and PlayerRigidbody looks up the
 * Rigidbody on every read.
 */
using UnityEngine;

public class PlayerKinematics : MonoBehaviour
{
    public bool isInvicible;

    public Rigidbody PlayerRigidbody
    {
        get { return GetComponent<Rigidbody>(); }
    }

    void OnEnterInvicible()
    {
        isInvicible = true;
    }
}
