// A plain stand-in for the Unity engine, which does not run here: only the members that src/ uses.
using System;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Base class of the scripts; the example does the engine's part and calls their methods.
    /// </summary>
    public class MonoBehaviour
    {
    }

    /// <summary>
    /// The inspector's tooltip for a field.
    /// </summary>
    public class TooltipAttribute : Attribute
    {
        public TooltipAttribute(string tooltip)
        {
        }
    }

    /// <summary>
    /// Frame and physics times, set by the example and the scripts.
    /// </summary>
    public static class Time
    {
        public static float deltaTime;
        public static float fixedDeltaTime;
    }

    /// <summary>
    /// Writes log messages to standard output.
    /// </summary>
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// The folder that saved data is kept in: the current directory.
    /// </summary>
    public static class Application
    {
        public static string persistentDataPath => Environment.CurrentDirectory;
    }

    /// <summary>
    /// JSON of an object's public fields, handed on to System.Text.Json.
    /// </summary>
    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };

        public static string ToJson(object obj)
        {
            return JsonSerializer.Serialize(obj, obj.GetType(), options);
        }

        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, options);
        }
    }
}

namespace UnityEngine.Rendering
{
    /// <summary>
    /// Base class of render pipeline settings.
    /// </summary>
    public class RenderPipelineAsset
    {
    }

    /// <summary>
    /// The project's render pipeline, URP as in a project set up with it.
    /// </summary>
    public static class GraphicsSettings
    {
        public static RenderPipelineAsset renderPipelineAsset = new Universal.UniversalRenderPipelineAsset();
    }
}

namespace UnityEngine.Rendering.Universal
{
    /// <summary>
    /// URP settings; only the render scale is kept.
    /// </summary>
    public class UniversalRenderPipelineAsset : RenderPipelineAsset
    {
        public float renderScale = 1;
    }
}
