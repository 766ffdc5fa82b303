using MvvmCross.Plugin;

namespace TorteZa.Plugin.File
{
    /// <summary>
    /// Where the File plugin keeps its files: relative paths are taken under BasePath when
    /// AppendDefaultPath is set.
    /// </summary>
    public class MvxFileConfiguration : IMvxPluginConfiguration
    {
        public MvxFileConfiguration(string basePath, bool appendDefaultPath = true)
        {
            BasePath = basePath;
            AppendDefaultPath = appendDefaultPath;
        }

        public string BasePath { get; }

        public bool AppendDefaultPath { get; }
    }
}
