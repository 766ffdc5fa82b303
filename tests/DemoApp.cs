using Android.App;
using AndroidX.Fragment.App;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;
using Fragment = AndroidX.Fragment.App.Fragment;

// The tests share the app's static state (MvvmCross's container, the activity thread): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorteZa.Tests;

/// <summary>
/// The app as a user runs it, for the tests of its jobs: started through its launcher, entered in
/// demo mode from the public home; the screen on top, its view model and the dialog showing. Each
/// start is a freshly started app, so that no test depends on another.
/// </summary>
public static class DemoApp
{
    // Long enough for the checks that ask the bank's hosts before the demo: a busy resolver may take
    // many seconds to answer that no such host exists.
    static readonly TimeSpan Timeout = TimeSpan.FromSeconds(90);

    /// <summary>
    /// Starts the app afresh as the phone's launcher does (the activities of an earlier start
    /// finish, MvvmCross's singletons go, the app gets a new folder, and the activity that the
    /// manifest names as the launcher starts) and returns the public home's view model once it has
    /// loaded.
    /// </summary>
    public static HomePublicV2ViewModel Start()
    {
        ActivityThread.Current?.FinishAffinity();
        // The earlier start's session goes with its process: its idle timer fires into no later start.
        if (Mvx.IoCProvider.CanResolve(typeof(ISessionService)))
            Mvx.IoCProvider.Resolve<ISessionService>().StopTimerInactividadUsuario();
        MvxSingleton.ClearAllSingletons();
        Environment.SetEnvironmentVariable("TORTEZA_APP_DIR", Directory.CreateTempSubdirectory("torteza").FullName);
        var app = Application.Start<MainApplication>("torteza.droid");
        app.StartActivity(app.PackageManager.GetLaunchIntentForPackage(app.PackageName));
        var home = Screen<HomePublicV2ViewModel>();
        Until(() => home.InitializeTask.Task.IsCompleted, "public home loaded");
        return home;
    }

    /// <summary>
    /// Starts the app and enters the demo from the public home (its demo command, then OK on its
    /// dialog); returns the main screen's view model once the entry is over and the home summary
    /// shows in it.
    /// </summary>
    public static MainViewModel StartDemo()
    {
        var home = Start();
        var entry = home.AccederDemoCommand.ExecuteAsync();
        Answer();
        Until(() => entry.IsCompleted, "end of the demo entry");
        Screen<HomeResumenViewModel>();
        return Screen<MainViewModel>();
    }

    /// <summary>The activity on top.</summary>
    public static Activity Top => ActivityThread.Current;

    /// <summary>The fragments shown in the activity on top, in the order they came.</summary>
    public static IList<Fragment> Fragments => (Top as FragmentActivity)?.SupportFragmentManager.Fragments ?? new List<Fragment>();

    /// <summary>The dialog showing on top, if any.</summary>
    public static Dialog Dialog => ActivityThread.Dialogs.LastOrDefault();

    /// <summary>
    /// The view model of the view of that type on top (a fragment of the activity on top, the latest
    /// first, or the activity), once it shows.
    /// </summary>
    public static TViewModel Screen<TViewModel>() where TViewModel : class, IMvxViewModel
    {
        TViewModel viewModel = null;
        Until(() => (viewModel = Fragments.Reverse().Append<object>(Top).OfType<IMvxView>().Select(v => v.ViewModel).OfType<TViewModel>().FirstOrDefault()) != null,
            typeof(TViewModel).Name);
        return viewModel;
    }

    /// <summary>
    /// Presses a button (OK unless another is given) of the alert dialog showing (the latest), once
    /// one shows, and returns that dialog.
    /// </summary>
    public static AlertDialog Answer(int button = AlertDialog.ButtonPositive)
    {
        AlertDialog dialog = null;
        Until(() => (dialog = ActivityThread.Dialogs.OfType<AlertDialog>().LastOrDefault()) != null, "alert dialog");
        dialog.PerformButtonClick(button);
        return dialog;
    }

    /// <summary>Waits until the condition holds (the app's work runs on other threads); throws, naming what did not come, after 90 s.</summary>
    public static void Until(Func<bool> condition, string what)
    {
        var until = DateTime.UtcNow + Timeout;
        while (!condition())
        {
            if (DateTime.UtcNow > until)
                throw new TimeoutException($"No {what} within {Timeout.TotalSeconds} s; on top: {Top?.GetType().Name} [{string.Join(", ", Fragments.Select(f => f.GetType().Name))}], dialog: {(Dialog as AlertDialog)?.Message ?? Dialog?.GetType().Name}");
            Thread.Sleep(20);
        }
    }
}
