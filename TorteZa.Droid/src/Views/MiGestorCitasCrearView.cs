/*
 * Declares a portrait-locked modal toolbar activity for MiGestorCitasCrearViewModel. After the
 * base activity is set up, it inflates activity_migestor_citas_crear. Orientation and screen-size
 * changes are declared as handled by the activity, so Android does not recreate it for them.
 */
using Android.App;
using Android.Content.PM;
using Android.Views;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Activity = Android.App.Activity;

namespace TorteZa.Droid.Views
{
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class MiGestorCitasCrearView : BaseModalToolbarActivity<MiGestorCitasCrearViewModel>
    {
        protected override void OnCreate(Android.OS.Bundle savedInstance)
        {
            base.OnCreate(savedInstance);
            SetContentView(Resource.Layout.activity_migestor_citas_crear);
        }
    }
}
