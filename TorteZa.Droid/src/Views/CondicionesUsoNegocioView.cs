/*
 * Activity that shows the terms of use for businesses, locked to portrait and not recreated on
 * orientation or screen size changes. The permission result callback only forwards to the base
 * class. Back navigation waits for a confirmation from the view model.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using Android.Runtime;
using TorteZa.Core.ViewModels;
using Android.Content;

namespace TorteZa.Droid.Views
{
    [Activity(ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CondicionesUsoNegocioView : BaseToolbarActivity<CondicionesUsoNegocioViewModel>
    {
		protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			SetContentView(Resource.Layout.condicionesusonegocioview);
        }
		
		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}

        public override async void OnBackPressed()
        {
			// The base back behaviour runs only if the awaited confirmation is true. Otherwise the
			// press is swallowed and the activity remains.
			if (await this.ViewModel.GetGoBackConfirmAsync())
            {
                base.OnBackPressed();
            }
        }
    }
}
