/*
 * Each closed T gets its own static Instance, which is replaced whenever SetInstance is called.
 */
using UnityEngine;

public class Singleton2Mono<T> : MonoBehaviour where T : MonoBehaviour
{
    public static T Instance { get; private set; }

    protected void SetInstance(T instance)
    {
        Instance = instance;
    }
}
