// Stand-in for Unity's JsonUtility over public fields, handed on to System.Text.Json.
using System.Text.Json;

namespace UnityEngine;

public static class JsonUtility
{
    static JsonSerializerOptions opcoes = new JsonSerializerOptions { IncludeFields = true };

    public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), opcoes);

    /// <summary>
    /// Malformed JSON throws ArgumentException, as Unity's does.
    /// </summary>
    public static T FromJson<T>(string json)
    {
        try
        {
            return JsonSerializer.Deserialize<T>(json, opcoes);
        }
        catch (JsonException e)
        {
            throw new System.ArgumentException(e.Message, e);
        }
    }
}
