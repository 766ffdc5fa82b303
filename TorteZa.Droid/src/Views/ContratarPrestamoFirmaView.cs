/*
 * Shows the loan-signing screen and closes the soft keyboard whenever the sign button is tapped.
 * The click handler is attached on resume and removed on pause, so it fires only while the
 * fragment is active.
 */
using System;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true)]
    [Register("torteza.droid.views.ContratarPrestamoFirmaView")]
    public class ContratarPrestamoFirmaView : BaseFragment<ContratarPrestamoFirmaViewModel>
    {
        private View view;
        private CustomButton btnFirmar;

        protected override int FragmentId => Resource.Layout.cntpres_firma_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            btnFirmar = view.FindViewById<CustomButton>(Resource.Id.btnFirmar);

            return view;
        }

		public override void OnResume()
		{
		    base.OnResume();
		    btnFirmar.Click += CloseSoftKeyboard;
		}

		public override void OnPause()
		{
		    base.OnPause();
		    btnFirmar.Click -= CloseSoftKeyboard;
		}
        private void CloseSoftKeyboard(object sender, EventArgs e)
        {
            // mKeyboardHandler is inherited from BaseFragment, and the false argument is passed
            // just as the simulation view passes it.
            mKeyboardHandler.CloseSoftKeyboard(false);
        }
    }
}
