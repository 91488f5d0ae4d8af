/*
 * Drives the scripts the way Program does, by calling private methods by name through
 * Program.Call, launching the built example as a child process, or setting OVR_HEADSET before
 * Awake. The render scale test changes the static URP asset and Time.deltaTime, and the hand type
 * test keeps saveData.json in one working folder across launches.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using Xunit;

/// <summary>
/// One test for each job, through the scripts as the example runs them.
/// </summary>
public class Tests
{
    [Fact]
    public void RenderScaleStepsDownAfterSlowFramesAndBackUpToOne()
    {
        DynamicRenderScale scale = new DynamicRenderScale { scaleStep = 0.3f, minScale = 0.5f };
        MonoBehaviour[] scripts = { scale };
        UniversalRenderPipelineAsset asset = (UniversalRenderPipelineAsset)GraphicsSettings.renderPipelineAsset;
        Program.Call(scripts, "Start");

        float Run(float deltaTime, int frames)
        {
            Time.deltaTime = deltaTime;
            for (int frame = 0; frame < frames; frame++)
            {
                Program.Call(scripts, "Update");
            }
            return asset.renderScale;
        }

        Assert.Equal(1f, Run(0.5f, 1));
        // The first slow frame leaves the scale at 1, and the second lowers it by scaleStep: 1 -
        // 0.3 = 0.7.
        Assert.Equal(0.7f, Run(0.5f, 1), 4);
        // A step that would pass minScale stops at it, and then only the warning comes.
        Assert.Equal(0.5f, Run(0.5f, 2));
        Assert.Equal(0.5f, Run(0.5f, 10));
        // At 1/128 s, 127 fast frames keep 0.5, and the 128th raises it to 0.8.
        Assert.Equal(0.5f, Run(0.0078125f, 127));
        Assert.Equal(0.8f, Run(0.0078125f, 1), 4);
        scale.scaleStep = 0.25f;
        // 0.8 + 0.25 would pass 1, so the expected end is 1.
        Assert.Equal(1f, Run(0.0078125f, 256));
    }

    [Fact]
    public void HandTypeIsChosenOnlyWhileUnsetAndKept()
    {
        // Every launch uses this folder as its working directory, and so as the persistentDataPath
        // that holds saveData.json.
        string folder = Directory.CreateTempSubdirectory().FullName;

        string Launch(string argument)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardInput = true };
            start.ArgumentList.Add(typeof(Program).Assembly.Location);
            start.ArgumentList.Add(argument);
            using Process process = Process.Start(start);
            // Closing input ends the example's frame loop at once, so the process exits after
            // Start.
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }

        Assert.Contains("Hand type: -1", Launch(""));
        Assert.Contains("Hand type: 1", Launch("-openxr"));
        // The 1 saved by the -openxr launch is kept, though this argument differs.
        Assert.Contains("Hand type: 1", Launch("-oculus"));
        Directory.Delete(folder, true);
    }

    [Fact]
    public void PhysicsStepFollowsTheHeadsetType()
    {
        MonoBehaviour[] scripts = { new XRDeviceTimeStep() };
        foreach ((string headset, float step) in new[] { ("Oculus_Quest_2", 0.0138f), ("Rift_CV1", 0.0111f), (null, 0.0125f) })
        {
            // A null value removes the variable, so the headset reads as None.
            Environment.SetEnvironmentVariable("OVR_HEADSET", headset);
            Program.Call(scripts, "Awake");
            Assert.Equal(step, Time.fixedDeltaTime);
        }
    }
}
