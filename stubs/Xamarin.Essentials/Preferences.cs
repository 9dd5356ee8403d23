// Stands in for Xamarin.Essentials' Preferences: string values kept in preferences.json in the phone's local application data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly object gate = new object();

        static string FilePath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify), "preferences.json");

        static Dictionary<string, string> Load()
        {
            var values = new Dictionary<string, string>();
            if (!File.Exists(FilePath)) return values;
            using (var doc = JsonDocument.Parse(File.ReadAllText(FilePath)))
                foreach (var p in doc.RootElement.EnumerateObject())
                    values[p.Name] = p.Value.ValueKind == JsonValueKind.String ? p.Value.GetString() : p.Value.GetRawText();
            return values;
        }

        static void Save(Dictionary<string, string> values)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(values, new JsonSerializerOptions { WriteIndented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }));
        }

        static string Read(string key)
        {
            lock (gate) return Load().TryGetValue(key, out var v) ? v : null;
        }

        static void Write(string key, string value)
        {
            lock (gate)
            {
                var values = Load();
                if (value == null) values.Remove(key); else values[key] = value;
                Save(values);
            }
        }

        static string Text(IFormattable v) => v.ToString(null, CultureInfo.InvariantCulture);

        /// <summary>
        /// Every method of this stub ignores sharedName, so all keys share one preferences.json.
        /// Xamarin.Essentials keeps a separate store for each shared name.
        /// </summary>
        public static bool ContainsKey(string key, string sharedName = null) => Read(key) != null;

        public static void Remove(string key, string sharedName = null) => Write(key, null);

        public static void Clear(string sharedName = null)
        {
            lock (gate) Save(new Dictionary<string, string>());
        }

        public static string Get(string key, string defaultValue, string sharedName = null) => Read(key) ?? defaultValue;
        public static bool Get(string key, bool defaultValue, string sharedName = null) => bool.TryParse(Read(key), out var v) ? v : defaultValue;
        public static int Get(string key, int defaultValue, string sharedName = null) => int.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static long Get(string key, long defaultValue, string sharedName = null) => long.TryParse(Read(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static double Get(string key, double defaultValue, string sharedName = null) => double.TryParse(Read(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        public static DateTime Get(string key, DateTime defaultValue, string sharedName = null) =>
            DateTime.TryParse(Read(key), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var v) ? v : defaultValue;

        public static void Set(string key, string value, string sharedName = null) => Write(key, value);
        public static void Set(string key, bool value, string sharedName = null) => Write(key, value ? "True" : "False");
        public static void Set(string key, int value, string sharedName = null) => Write(key, Text(value));
        public static void Set(string key, long value, string sharedName = null) => Write(key, Text(value));
        public static void Set(string key, double value, string sharedName = null) => Write(key, value.ToString("R", CultureInfo.InvariantCulture));
        public static void Set(string key, DateTime value, string sharedName = null) => Write(key, value.ToString("o", CultureInfo.InvariantCulture));
    }
}
