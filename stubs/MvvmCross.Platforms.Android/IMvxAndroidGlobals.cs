// Stand-in for MvvmCross's IMvxAndroidGlobals: the app's context and executable assembly.
using System.Reflection;
using Android.Content;

namespace MvvmCross.Platforms.Android
{
    public interface IMvxAndroidGlobals
    {
        string ExecutableNamespace { get; }

        Assembly ExecutableAssembly { get; }

        Context ApplicationContext { get; }
    }
}
