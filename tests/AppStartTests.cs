using Android.App;
using MvvmCross;
using MvvmCross.Platforms.Android.Core;
using MvvmCross.ViewModels;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;

namespace TorteZa.Tests;

public class AppStartTests
{
    // The Android app starts its setup, which registers the platform services and runs the core
    // App's Initialize through to its app start: the public home, whose view model the loader can
    // then make with everything it resolves.
    [Fact]
    public void StartsAtThePublicHome()
    {
        Environment.SetEnvironmentVariable("TORTEZA_APP_DIR", Directory.CreateTempSubdirectory("torteza-start").FullName);

        var app = Application.Start<MainApplication>("torteza.droid");
        MvxAndroidSetupSingleton.EnsureSingletonAvailable(app).EnsureInitialized();

        Assert.IsType<MvxAppStart<HomePublicV2ViewModel>>(Mvx.IoCProvider.Resolve<IMvxAppStart>());
        var home = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(typeof(HomePublicV2ViewModel));
        Assert.IsType<HomePublicV2ViewModel>(home);
    }
}
