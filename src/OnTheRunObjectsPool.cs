/*
 * Keeps deactivated objects in one list per type. NotifyDestroyingParent hides the object, makes
 * the type's list on first use, then appends to it, so pooling an object twice stores it twice.
 */
using UnityEngine;
using System.Collections.Generic;

public class OnTheRunObjectsPool : Singleton2Mono<OnTheRunObjectsPool>
{
    public enum ObjectType
    {
        InvicibleProp
    }

    public Dictionary<ObjectType, List<GameObject>> pooled = new Dictionary<ObjectType, List<GameObject>>();

    void Awake()
    {
        SetInstance(this);
    }

    public void NotifyDestroyingParent(GameObject obj, ObjectType type)
    {
        obj.SetActive(false);
        if (!pooled.ContainsKey(type))
            pooled[type] = new List<GameObject>();
        pooled[type].Add(obj);
    }
}
