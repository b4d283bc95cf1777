// Stand-in for the game's encrypted prefs script: values kept in memory, nothing encrypted.
using System.Collections.Generic;

public static class EncryptedPlayerPrefs
{
    static Dictionary<string, int> values = new Dictionary<string, int>();

    public static int GetInt(string key, int defaultValue)
    {
        int value;
        return values.TryGetValue(key, out value) ? value : defaultValue;
    }

    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }
}
