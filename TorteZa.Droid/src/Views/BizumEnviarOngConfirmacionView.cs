/*
 * Shows the confirmation screen after sending a Bizum to an ONG and lets the user share its
 * receipt. The activity's shared toolbar is hidden from OnResume until OnStop. The click handler
 * on the share row is attached in OnResume and detached in OnPause, so each visible period has
 * exactly one subscription. Sharing passes the view model's Filepath to ShareHelper once the file
 * scheme prefix is removed.
 */
using Android.Content;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using AndroidX.AppCompat.Widget;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.OS;
using MvvmCross.Binding.BindingContext;
using AndroidX.Core.Widget;
using Android.Widget;
using TorteZa.Droid.CustomViews;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.Models;
using AndroidX.RecyclerView.Widget;
using static Google.Android.Material.Snackbar.BaseTransientBottomBar;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarOngConfirmacionView")]
    public class BizumEnviarOngConfirmacionView : BaseFragment<BizumEnviarOngConfirmacionViewModel>
    {
        /// <summary>
        /// Toolbar owned by the host activity, not by this fragment's layout, so any visibility
        /// change here affects other screens until it is reset.
        /// </summary>
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        /// <summary>
        /// May be null if the layout has no row with this id; every use checks for that.
        /// </summary>
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.view_bizumenviarongconfirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the Activity because the toolbar is outside the fragment's inflated
            // view.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartirJustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;

            if(llCompartirJustificante != null)
            {
                // Paired with the removal in OnPause; without it each resume would add another
                // handler and one tap would share several times.
                llCompartirJustificante.Click += Bt_Compartir;
            }
        }

        public override void OnPause()
        {
            if(llCompartirJustificante != null)
            {
                llCompartirJustificante.Click -= Bt_Compartir;
            }

            base.OnPause();
        }

        public override void OnStop()
        {
            // Restored in OnStop rather than OnPause, so the toolbar stays hidden while the
            // fragment is only partly covered.
            toolbar.Visibility = ViewStates.Visible;

            base.OnStop();
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            // Nothing happens when the view model has no file path yet.
            if (!string.IsNullOrEmpty(this.ViewModel.Filepath))
            {
                ShareHelper.SharePdfDocument(this.Context, this.ViewModel.Filepath.Replace("file://", ""));
            }
        }
    }
}
