// Stand-in for MvvmCross's MvxAndroidSetupSingleton: runs the app's Android setup once. The setup is
// the type registered with RegisterSetupType, else the one MvxAndroidSetup subclass of the loaded
// assemblies that can be created. MvxSingleton.ClearAllSingletons drops it, so that the app can be
// set up anew.
using Android.Content;
using MvvmCross.Base;

namespace MvvmCross.Platforms.Android.Core
{
    public class MvxAndroidSetupSingleton : MvxSingleton
    {
        static readonly object gate = new();
        static MvxAndroidSetupSingleton instance;
        static Type setupType;
        bool initialized;

        MvxAndroidSetupSingleton(MvxAndroidSetup setup)
        {
            Setup = setup;
        }

        public MvxAndroidSetup Setup { get; }

        protected override void Dispose(bool isDisposing)
        {
            lock (gate)
                if (instance == this)
                    instance = null;
        }

        public static void RegisterSetupType<TSetup>() where TSetup : MvxAndroidSetup, new() => setupType = typeof(TSetup);

        public static MvxAndroidSetupSingleton EnsureSingletonAvailable(Context applicationContext)
        {
            lock (gate)
            {
                if (instance != null)
                    return instance;
                var type = setupType ?? AppDomain.CurrentDomain.GetAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (System.Reflection.ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); } })
                    .FirstOrDefault(t => typeof(MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition && t.GetConstructor(Type.EmptyTypes) != null)
                    ?? throw new InvalidOperationException("No MvxAndroidSetup subclass to start the app with.");
                var setup = (MvxAndroidSetup)Activator.CreateInstance(type);
                setup.PlatformInitialize(applicationContext);
                instance = new MvxAndroidSetupSingleton(setup);
                return instance;
            }
        }

        public virtual void EnsureInitialized()
        {
            lock (gate)
            {
                if (initialized)
                    return;
                initialized = true;
            }
            Setup.Initialize();
        }
    }
}
