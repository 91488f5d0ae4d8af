/*
 * Adjusts the active URP asset's render scale from frame time. Frames lasting at least
 * 1/targetRenderRate seconds build a slow timer that lowers the scale by scaleStep, down to
 * minScale, once it reaches durationForScaleSwitch. Frames shorter than 1/upscaleRenderRate build
 * a fast timer that raises it toward 1. Frames between the two thresholds leave both timers
 * unchanged. Start must run before Update to cache the asset and thresholds.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

public class DynamicRenderScale : MonoBehaviour
{
    UniversalRenderPipelineAsset urpAsset;

    [Tooltip("The refresh rate at which we will downscale if performance drops below.")]
    public float targetRenderRate = 72;
    [Tooltip("The refresh rate at which we will return to a higher render scale.")]
    public float upscaleRenderRate = 90;
    [Tooltip("The interval at which render scale is altered.")]
    public float scaleStep = 0.05f;
    [Tooltip("The smallest render scale we will go to.")]
    public float minScale = 0.75f;
    [Tooltip("How long it must be above or below the target refresh rate before it switches scales.")]
    public float durationForScaleSwitch = 1;

    private float timeBelowTarget;
    private float timeAboveUpscale;

    private float targetStep;
    private float upscaleStep;

    // Start is called before the first frame update
    void Start()
    {
        urpAsset = (UniversalRenderPipelineAsset)UnityEngine.Rendering.GraphicsSettings.renderPipelineAsset;
        // These are the thresholds in seconds per frame: 72 gives about 0.0139 s and 90 about
        // 0.0111 s. They are computed once, so later edits to the rates have no effect.
        targetStep = 1/targetRenderRate;
        upscaleStep = 1/upscaleRenderRate;
    }

    // Update is called once per frame
    void Update()
    {
      if (Time.deltaTime >= targetStep)
      {
        timeAboveUpscale = 0;
        timeBelowTarget += Time.deltaTime;

        if (timeBelowTarget >= durationForScaleSwitch)
        {
          if (urpAsset.renderScale <= minScale)
          {
            Debug.LogWarning("WARNING: Under frame target at lowest render scale.");
          }
          else
          {
            // Clamps the scale at minScale so that an uneven step never lands below it.
            urpAsset.renderScale = System.Math.Max(urpAsset.renderScale - scaleStep, minScale);
            Debug.Log("Downscaling to " + urpAsset.renderScale.ToString());
          }
          // After the reset, each further step, or the repeated warning at minScale, needs another
          // full duration.
          timeBelowTarget = 0;
        }
      }
      else if (Time.deltaTime < upscaleStep)
      {
        if (urpAsset.renderScale < 1)
        {
          timeBelowTarget = 0;
          timeAboveUpscale += Time.deltaTime;

          if (timeAboveUpscale >= durationForScaleSwitch)
          {
            // Clamps the result to 1, so 0.97 plus 0.05 becomes 1 rather than 1.02.
            if ((urpAsset.renderScale + scaleStep) > 1)
            {
              urpAsset.renderScale = 1;
            }
            else
            {
              urpAsset.renderScale = urpAsset.renderScale + scaleStep;
            }
            Debug.Log("Upscaling to " + urpAsset.renderScale.ToString());
            timeAboveUpscale = 0;
          }
        }
      }
    }
}
