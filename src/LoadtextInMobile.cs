using System.IO;
using LitJson;

/// <summary>
/// Reads and writes the small JSON files kept in persistentDataPath.
/// </summary>
public static class LoadtextInMobile
{
    /// <summary>
    /// The file read as a T; null when the file does not exist.
    /// </summary>
    public static object JsonReader<T>(string path)
    {
        if (!File.Exists(path))
            return null;
        return JsonMapper.ToObject<T>(File.ReadAllText(path));
    }

    public static void JsonWriter(string path, object obj)
    {
        string dir = Path.GetDirectoryName(path);
        if (!string.IsNullOrEmpty(dir))
            Directory.CreateDirectory(dir);
        File.WriteAllText(path, JsonMapper.ToJson(obj));
    }
}
