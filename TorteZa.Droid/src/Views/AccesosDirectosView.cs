using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The public home's other links, in groups; picking one opens the section it names.
    /// </summary>
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [Register("torteza.droid.views.AccesosDirectosView")]
    public class AccesosDirectosView : BaseToolbarActivity<AccesosDirectosViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_accesos_directos);
        }
    }
}
