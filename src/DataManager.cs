using System.IO;
using UnityEngine;

/// <summary>
/// Keeps the saved data, read from saveData.json at first use and written back by Save.
/// </summary>
public static class DataManager
{
    static readonly string path = Path.Combine(Application.persistentDataPath, "saveData.json");

    public static SaveData saveData = File.Exists(path) ? JsonUtility.FromJson<SaveData>(File.ReadAllText(path)) : new SaveData();

    public static void Save()
    {
        File.WriteAllText(path, JsonUtility.ToJson(saveData));
    }
}

/// <summary>
/// The data kept between launches; a hand type of -1 is unset.
/// </summary>
[System.Serializable]
public class SaveData
{
    public int handType = -1;
}
