// A plain stand-in for the Oculus plug-in, which speaks to a headset that this machine lacks: it
// reports the headset that the environment setting OVR_HEADSET names.
using System;

/// <summary>
/// Reports the headset type that OVR_HEADSET names, else None.
/// </summary>
public static class OVRPlugin
{
    public enum SystemHeadset
    {
        None,
        Oculus_Quest_2,
        Rift_S,
        Rift_DK1,
        Rift_DK2,
        Rift_CV1,
        Rift_CB,
    }

    public static SystemHeadset GetSystemHeadsetType()
    {
        return Enum.TryParse(Environment.GetEnvironmentVariable("OVR_HEADSET"), out SystemHeadset headset) ? headset : SystemHeadset.None;
    }
}
