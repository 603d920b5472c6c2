// Stand-in for the Unity engine (UnityEngine), not the engine itself: PlayerPrefs, Application, WWW,
// JsonUtility, Resources and SceneManager. Only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine
{
    // Kept in one JSON file ($MIVORIA_PREFS, else ~/.mivoria/playerprefs.json) so that progress survives a restart.
    public static class PlayerPrefs
    {
        class Data
        {
            public Dictionary<string, int> ints = new Dictionary<string, int>();
            public Dictionary<string, float> floats = new Dictionary<string, float>();
            public Dictionary<string, string> strings = new Dictionary<string, string>();
        }
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        static readonly string path = Environment.GetEnvironmentVariable("MIVORIA_PREFS")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mivoria", "playerprefs.json");
        static Data data;
        static Data Saved
        {
            get { return data ?? (data = File.Exists(path) ? JsonSerializer.Deserialize<Data>(File.ReadAllText(path), options) : new Data()); }
        }
        static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, JsonSerializer.Serialize(Saved, options));
        }
        public static int GetInt(string key, int defaultValue = 0) { return Saved.ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static float GetFloat(string key, float defaultValue = 0) { return Saved.floats.TryGetValue(key, out float v) ? v : defaultValue; }
        public static string GetString(string key) { return Saved.strings.TryGetValue(key, out string v) ? v : ""; }
        /// <summary>
        /// Each set writes the whole file at once, whereas Unity keeps changes in memory until
        /// PlayerPrefs.Save or the application quits.
        /// </summary>
        public static void SetInt(string key, int value) { Saved.ints[key] = value; Save(); }
        public static void SetFloat(string key, float value) { Saved.floats[key] = value; Save(); }
        public static void SetString(string key, string value) { Saved.strings[key] = value; Save(); }
        public static bool HasKey(string key) { return Saved.ints.ContainsKey(key) || Saved.floats.ContainsKey(key) || Saved.strings.ContainsKey(key); }
        public static void DeleteAll() { data = new Data(); Save(); }
    }

    public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, French, German, Japanese, Korean, Russian }
    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo culture = CultureInfo.CurrentUICulture;
                switch (culture.TwoLetterISOLanguageName)
                {
                    case "zh":
                        string n = culture.Name;
                        return n.Contains("Hant") || n.EndsWith("TW") || n.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                    case "de": return SystemLanguage.German;
                    case "fr": return SystemLanguage.French;
                    case "ja": return SystemLanguage.Japanese;
                    case "ko": return SystemLanguage.Korean;
                    case "ru": return SystemLanguage.Russian;
                }
                return SystemLanguage.English;
            }
        }
        public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
        /// <summary>
        /// Only logs and flags the frame loop, instead of closing the player as Unity does.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit"); Engine.quit = true; }
    }

    // A real HTTP GET (HttpClient, so HTTP_PROXY is honoured); the answer is in before the coroutine resumes.
    public class WWW
    {
        public string text { get; private set; } = "";
        public string error { get; private set; }
        /// <summary>
        /// The request blocks inside the constructor for up to 10 s, whereas Unity's WWW downloads
        /// in the background.
        /// </summary>
        public WWW(string url)
        {
            try
            {
                using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                {
                    HttpResponseMessage response = client.GetAsync(url).Result;
                    text = response.Content.ReadAsStringAsync().Result;
                    if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (Exception e) { error = (e.InnerException ?? e).Message; }
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true }); }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        public static T Load<T>(string path) where T : Object { return assets.TryGetValue(path, out Object o) ? o as T : null; }
        // For stubs/Scenes: a registered prefab leaves the scene, so nothing on it wakes.
        public static void Register(string path, Object asset)
        {
            if (asset is GameObject go) Engine.roots.Remove(go);
            assets[path] = asset;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The build settings: one builder a build index, filled by stubs/Scenes.
        public static readonly List<Action> build = new List<Action>();
        public static int sceneCountInBuildSettings { get { return build.Count; } }
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject root in Engine.roots.ToList()) if (!root.kept) Object.Destroy(root);
            // The new scene is built at once here, whereas Unity finishes LoadScene on the next
            // frame.
            build[sceneBuildIndex]();
        }
    }
}
