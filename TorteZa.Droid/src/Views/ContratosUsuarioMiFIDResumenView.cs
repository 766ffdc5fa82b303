/*
 * Shows the MiFID summary fragment in the main content frame. It hides the host activity's shared
 * toolbar while visible. The toolbar is found on the activity in OnCreateView, hidden in OnResume
 * and shown again in OnStop, so later screens in the same activity keep their toolbar.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioMiFIDResumenView")]
    public class ContratosUsuarioMiFIDResumenView : BaseFragment<ContratosUsuarioMiFIDResumenViewModel>
    {
        View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;
        LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.contratosusuario_fragment_mifidresumen;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is part of the host activity's layout, not this fragment's. It must
            // exist there, or the toggles in OnResume and OnStop would fail.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored in OnStop rather than OnPause, so it remains hidden while
            // the fragment is only partly covered.
            toolbar.Visibility = ViewStates.Visible;
        }

        private void llCompartirJustificante_Click(object sender, EventArgs e)
        {
        }
    }
}
