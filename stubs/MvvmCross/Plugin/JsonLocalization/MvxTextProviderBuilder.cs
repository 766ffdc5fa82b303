// Stand-in for MvvmCross's JsonLocalization plugin. The builder's subclass names the JSON text
// files (one per type key, each a flat object of name to text) under a root folder; loading reads
// each file and then, for a localization, the file of the same name in the localization's
// subfolder, whose texts replace the defaults. Files are read below the app's base directory; a
// missing file adds nothing. A text that no file gives is answered with its name, as the plugin
// does when it masks missing texts.
using System.Text.Json;
using MvvmCross.Localization;

namespace MvvmCross.Plugin.JsonLocalization
{
    public interface IMvxTextProviderBuilder
    {
        IMvxTextProvider TextProvider { get; }

        void LoadResources(string whichLocalization);
    }

    public abstract class MvxTextProviderBuilder : IMvxTextProviderBuilder
    {
        private readonly string _generalNamespaceKey;
        private readonly string _rootFolder;
        private readonly MvxJsonDictionaryTextProvider _textProvider = new MvxJsonDictionaryTextProvider();

        protected MvxTextProviderBuilder(string generalNamespaceKey, string rootFolderForResources)
        {
            _generalNamespaceKey = generalNamespaceKey;
            _rootFolder = rootFolderForResources;
        }

        /// <summary>Type key to file name, without the .json extension.</summary>
        protected abstract IDictionary<string, string> ResourceFiles { get; }

        public IMvxTextProvider TextProvider => _textProvider;

        public void LoadResources(string whichLocalization)
        {
            _textProvider.Clear();
            foreach (var file in ResourceFiles)
            {
                Load(file.Key, Path.Combine(_rootFolder, file.Value + ".json"));
                if (!string.IsNullOrEmpty(whichLocalization))
                    Load(file.Key, Path.Combine(_rootFolder, whichLocalization, file.Value + ".json"));
            }
        }

        private void Load(string typeKey, string relativePath)
        {
            var path = Path.Combine(AppContext.BaseDirectory, relativePath);
            if (!File.Exists(path))
                return;
            var texts = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path));
            foreach (var text in texts)
                _textProvider.Add(_generalNamespaceKey, typeKey, text.Key, text.Value);
        }
    }

    public class MvxJsonDictionaryTextProvider : IMvxTextProvider
    {
        private readonly Dictionary<string, string> _texts = new Dictionary<string, string>();

        /// <summary>A text no file gave is answered with its name.</summary>
        public string GetText(string namespaceKey, string typeKey, string name)
        {
            lock (_texts)
            {
                if (_texts.TryGetValue(Key(namespaceKey, typeKey, name), out var text))
                    return text;
            }
            return name;
        }

        internal void Add(string namespaceKey, string typeKey, string name, string text)
        {
            lock (_texts)
                _texts[Key(namespaceKey, typeKey, name)] = text;
        }

        internal void Clear()
        {
            lock (_texts)
                _texts.Clear();
        }

        private static string Key(string namespaceKey, string typeKey, string name) => namespaceKey + "|" + typeKey + "|" + name;
    }
}
