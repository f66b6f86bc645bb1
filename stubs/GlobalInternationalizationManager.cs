// Stand-in for the maker's Garretor.Internationalization library: texts from Languages/<name>.json beside the exe.
using Newtonsoft.Json.Linq;
using System;
using System.IO;

namespace Garretor.Internationalization
{
    public static class GlobalInternationalizationManager
    {
        public static LanguageManager Language { get; } = new LanguageManager("zh-CN");
    }

    public class LanguageManager
    {
        JObject _texts;

        public event EventHandler<string> OnLanguageChanged;

        public LanguageManager(string name)
        {
            _texts = Read(name);
        }

        /// <summary>
        /// Switches to the language file of that name and tells the listeners.
        /// </summary>
        public void ChangeLanguage(string name)
        {
            _texts = Read(name);
            OnLanguageChanged?.Invoke(this, name);
        }

        public string Get(params string[] keys)
        {
            return Get<string>(keys);
        }

        public T Get<T>(params string[] keys)
        {
            JToken token = _texts;
            foreach (var key in keys)
                token = token[key];
            return token.ToObject<T>();
        }

        static JObject Read(string name)
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages", name + ".json");
            return JObject.Parse(File.ReadAllText(path));
        }
    }
}
