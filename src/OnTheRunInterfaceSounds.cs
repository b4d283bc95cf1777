using UnityEngine;

public class OnTheRunInterfaceSounds : Singleton2Mono<OnTheRunInterfaceSounds>
{
    public enum InterfaceSoundsType
    {
        GetInvicibleProp
    }

    // One AudioSource for each InterfaceSoundsType, in the enum's order.
    public AudioSource[] sounds;

    void Awake()
    {
        SetInstance(this);
    }

    void PlayGeneralInterfaceSound(InterfaceSoundsType type)
    {
        sounds[(int)type].Play();
    }
}
