using Microsoft.Maui.Devices;
using MvvmCross.Platforms.Android.Views.AppCompat;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views;

/// <summary>
/// Activity base of the app's screens: an MvvmCross AppCompat activity that tells whether it runs
/// on a tablet.
/// </summary>
public abstract class BaseActivity : MvxAppCompatActivity
{
    protected bool IsTablet => DeviceInfo.Idiom == DeviceIdiom.Tablet;
}

/// <summary>
/// Typed ViewModel accessor over BaseActivity.
/// </summary>
public abstract class BaseActivity<TViewModel> : BaseActivity
    where TViewModel : IBaseViewModel
{
    public new TViewModel ViewModel
    {
        get => (TViewModel)base.ViewModel;
        set => base.ViewModel = value;
    }
}
