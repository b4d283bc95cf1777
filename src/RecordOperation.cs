/*
 * Awake stores the most recently woken component in the static instance.
 */
using UnityEngine;

public class RecordOperation : MonoBehaviour
{
    public static RecordOperation instance;
    public bool testRecord;

    void Awake()
    {
        instance = this;
    }
}
