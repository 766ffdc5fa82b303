using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MvvmCross.IoC;
using MvvmCross.Plugin.JsonLocalization;
using TorteZa.Core.Helpers;
using TorteZa.Core.Services;

namespace TorteZa.Core
{
    /// <summary>
    /// Loads the app's texts: one JSON file per section under the Texts folder, the shared section
    /// and one per class that reads texts under its own name (view models and localizable
    /// services).
    /// </summary>
    public class TextProviderBuilder : MvxTextProviderBuilder
    {
        public const string ResourcesFolder = "Texts";

        public TextProviderBuilder()
            : base(Constants.GeneralNamespace, ResourcesFolder)
        {
            LoadResources(null);
        }

        protected override IDictionary<string, string> ResourceFiles
        {
            get
            {
                var sections = typeof(TextProviderBuilder).GetTypeInfo().Assembly.CreatableTypes()
                    .Where(t => t.Name.EndsWith("ViewModel") || typeof(BaseLocalizableService).IsAssignableFrom(t))
                    .Select(t => t.Name)
                    .Append(Constants.Shared)
                    .Distinct();
                return sections.ToDictionary(name => name, name => name);
            }
        }
    }
}
