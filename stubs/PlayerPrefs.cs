// Stand-in for Unity's PlayerPrefs, kept in a file under Application.persistentDataPath.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine;

public static class PlayerPrefs
{
    static string Arquivo => Path.Combine(Application.persistentDataPath, "playerprefs.json");

    static Dictionary<string, string> Ler() => File.Exists(Arquivo) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Arquivo)) : new Dictionary<string, string>();

    /// <summary>
    /// Each set writes the file at once; Unity keeps changes in memory until PlayerPrefs.Save or
    /// quit.
    /// </summary>
    static void Gravar(string key, string valor)
    {
        Dictionary<string, string> prefs = Ler();
        prefs[key] = valor;
        Directory.CreateDirectory(Application.persistentDataPath);
        File.WriteAllText(Arquivo, JsonSerializer.Serialize(prefs));
    }

    public static bool HasKey(string key) => Ler().ContainsKey(key);

    public static float GetFloat(string key) => Ler().TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;

    public static int GetInt(string key) => Ler().TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;

    public static void SetFloat(string key, float value) => Gravar(key, value.ToString(CultureInfo.InvariantCulture));

    public static void SetInt(string key, int value) => Gravar(key, value.ToString(CultureInfo.InvariantCulture));
}
