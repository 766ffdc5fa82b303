/*
 * Activity that shows the terms of use for families, locked to portrait. It handles orientation
 * and screen size changes itself instead of being recreated. Leaving by back only happens after
 * the view model confirms it.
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
    public class CondicionesUsoFamiliasView : BaseToolbarActivity<CondicionesUsoFamiliasViewModel>
    {
		protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			SetContentView(Resource.Layout.condicionesusofamiliasview);
        }
		
		public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
		{
			base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
		}

        public override async void OnBackPressed()
        {
            // async void lets the override await the view model's confirmation. When the result is
            // false, the back press is consumed and the activity stays open.
            if (await this.ViewModel.GetGoBackConfirmAsync())
            {
                base.OnBackPressed();
            }
        }
    }
}
