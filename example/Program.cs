using System;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the engine's part: creates the scripts, calls Awake, then Start, and Update once for each
/// line of standard input, a frame time in seconds.
/// </summary>
public static class Program
{
    public static void Main()
    {
        MonoBehaviour[] scripts = { new GetXRDeviceID(), new XRDeviceTimeStep(), new DynamicRenderScale() };
        Call(scripts, "Awake");
        Call(scripts, "Start");
        Console.WriteLine("Hand type: " + DataManager.saveData.handType);
        Console.WriteLine("Fixed time step: " + Time.fixedDeltaTime.ToString(CultureInfo.InvariantCulture));

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Time.deltaTime = float.Parse(line, CultureInfo.InvariantCulture);
            Call(scripts, "Update");
        }
    }

    // Calls the named private method on each script that has it, as the engine does.
    public static void Call(MonoBehaviour[] scripts, string method)
    {
        foreach (MonoBehaviour script in scripts)
        {
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, null);
        }
    }
}
