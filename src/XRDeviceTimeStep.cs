/*
 * Sets the physics fixed timestep once in Awake from the headset type that OVRPlugin reports, with
 * separate values for Quest 2, Rift S and the older Rift models.
 */
using UnityEngine;

public class XRDeviceTimeStep : MonoBehaviour
{
    void Awake()
    {
        switch (OVRPlugin.GetSystemHeadsetType())
        {
          // Oculus Quest 2
          case (OVRPlugin.SystemHeadset.Oculus_Quest_2):
          {
            Time.fixedDeltaTime = 0.0138f;
            break;
          }
          // Oculus Rift S
          case (OVRPlugin.SystemHeadset.Rift_S):
          {
            Time.fixedDeltaTime = 0.0125f;
            break;
          }
          // Rift DK1, DK2, CV1 and variants
          case (OVRPlugin.SystemHeadset.Rift_DK1):
          case (OVRPlugin.SystemHeadset.Rift_DK2):
          case (OVRPlugin.SystemHeadset.Rift_CV1):
          case (OVRPlugin.SystemHeadset.Rift_CB):
          {
            Time.fixedDeltaTime = 0.0111f;
            break;
          }
          // All other headsets
          default:
          {
            // Any headset not listed above, including unknown types, gets the same step as Rift S.
            Time.fixedDeltaTime = 0.0125f;
            break;
          }
        }
    }
}
