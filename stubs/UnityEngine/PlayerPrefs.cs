// A stand-in for the Unity engine (not the engine's code): PlayerPrefs kept in a JSON file, in the
// user's application-data folder or in the file that the environment variable PLAYERPREFS_FILE names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private class Stored
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }

        private static string loadedFrom;
        private static Stored stored;

        private static string FilePath =>
            Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is string path && path != ""
                ? path
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "unity-stand-in", "playerprefs.json");

        /// <summary>What the file holds, read again whenever the file named is another one.</summary>
        private static Stored Data
        {
            get
            {
                if (stored == null || loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    stored = File.Exists(loadedFrom)
                        ? JsonSerializer.Deserialize<Stored>(File.ReadAllText(loadedFrom))
                        : new Stored();
                }
                return stored;
            }
        }

        public static int GetInt(string key, int defaultValue) =>
            Data.Ints.TryGetValue(key, out var value) ? value : defaultValue;

        public static string GetString(string key) =>
            Data.Strings.TryGetValue(key, out var value) ? value : "";

        public static void SetInt(string key, int value) => Data.Ints[key] = value;

        public static void SetString(string key, string value) => Data.Strings[key] = value;

        public static void Save()
        {
            var data = Data;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(loadedFrom)));
            File.WriteAllText(loadedFrom, JsonSerializer.Serialize(data));
        }
    }
}
