// The start command. Android is the host and can't be had, so this does the phone launcher's part:
// it creates the app, starts the activity that the manifest names as the launcher through the
// Android stand-in's activity thread, lets the app start run and prints the screen on top (the
// activity, its fragments, their view models) and any dialog showing.
using Android.App;
using AndroidX.Fragment.App;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using TorteZa.Droid;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

var app = Application.Start<MainApplication>("torteza.droid");
app.StartActivity(app.PackageManager.GetLaunchIntentForPackage(app.PackageName));

var top = ActivityThread.Current;
((top as IMvxView)?.ViewModel as MvxViewModel)?.InitializeTask?.Task.Wait(TimeSpan.FromSeconds(30));

Console.WriteLine($"{top?.GetType().Name} ({(top as IMvxView)?.ViewModel?.GetType().Name})");
foreach (var fragment in (top as FragmentActivity)?.SupportFragmentManager.Fragments ?? new List<AndroidX.Fragment.App.Fragment>())
    Console.WriteLine($"  {fragment.GetType().Name} ({(fragment as IMvxView)?.ViewModel?.GetType().Name})");
foreach (var dialog in ActivityThread.Dialogs)
    Console.WriteLine(dialog is AlertDialog alert
        ? $"dialog: {alert.Title}: {alert.Message} [{string.Join(" | ", new[] { AlertDialog.ButtonPositive, AlertDialog.ButtonNegative, AlertDialog.ButtonNeutral }.Select(alert.GetButtonText).Where(b => b != null))}]"
        : $"dialog: {dialog.GetType().Name}");
