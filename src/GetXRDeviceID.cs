using UnityEngine;

/// <summary>
/// Chooses the stored hand type from the launch arguments, but only while it is still unset (-1).
/// </summary>
public class GetXRDeviceID : MonoBehaviour
{
    void Awake()
    {
        // Set up each hand's hand type.
        string[] cmdLineArgs = System.Environment.GetCommandLineArgs();

        for (int eachArg=0; eachArg < cmdLineArgs.Length; eachArg++)
        {
          // Contains also matches longer arguments, and once the type is set, later matching
          // arguments change nothing.
          if (cmdLineArgs[eachArg].Contains("-oculus"))
          {
            // Oculus SDK is running this app.
            if (DataManager.saveData.handType == -1)
            {
              DataManager.saveData.handType = 0;
              DataManager.Save();
            }
          }
          else if (cmdLineArgs[eachArg].Contains("-openxr"))
          {
            // OpenXR SDK is running this app.
            if (DataManager.saveData.handType == -1)
            {
              DataManager.saveData.handType = 1;
              DataManager.Save();
            }
          }
        }
    }
}
