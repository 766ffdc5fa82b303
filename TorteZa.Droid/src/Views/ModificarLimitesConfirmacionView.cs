using TorteZa.Core.ViewModels;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Represents the view for displaying the confirmation of changes in card limits.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ModificarLimitesConfirmacionView")]
    public class ModificarLimitesConfirmacionView : BaseFragment<ModificarLimitesConfirmacionViewModel>
    {
        private Toolbar? toolbar;
        private Android.Widget.LinearLayout? llCompartirJustificante;

        /// <summary>
        /// The layout is shared with other card confirmation screens, which is why its name is not
        /// specific to limits.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_tarjetasconfirmacion;

        /// <summary>
        /// Called when the view displayed in the view hierarchy.
        /// </summary>
        /// <param name="inflater">The LayouInflate to inflate object.</param>
        /// <param name="container">The container.</param>
        /// <param name="savedInstanceState">The saved instance state.</param>
        /// <returns>The view displayed in the view hierarchy.</returns>
        public override View? OnCreateView(LayoutInflater inflater, ViewGroup? container, Bundle? savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the activity and is hidden and restored by this fragment's
            // lifecycle.
            toolbar = Activity!.FindViewById<Toolbar>(Resource.Id.toolbar);

            // The share row comes from this fragment's own layout, unlike the toolbar.
            llCompartirJustificante = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.llCompartirJustificante);

            return view;
        }

        /// <summary>
        /// Called when the view is visible to the user and set toolbar and linear layout events.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            toolbar!.Visibility = ViewStates.Gone;
            // The click handler is added on each resume and removed in OnPause, so a single tap
            // shares the receipt only once.
            llCompartirJustificante!.Click += Bt_Compartir;
        }

        /// <summary>
        /// Called when the view is paused and removes the linear layout events.
        /// </summary>
        public override void OnPause()
        {
            // Detached before base.OnPause so that a tap during pausing does not start a share.
            llCompartirJustificante!.Click -= Bt_Compartir;
            base.OnPause();
        }

        /// <summary>
        /// Called when the view is no longer visible to the user and we set the view visibility to show the toolbar.
        /// </summary>
        public override void OnStop()
        {
            base.OnStop();

            // Restored on stop, pairing with the hide in OnResume, so later screens show the
            // shared toolbar.
            toolbar!.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Performs the share operation.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The EventArgs object.</param>
        private void Bt_Compartir(object? sender, EventArgs e)
        {
            ShareHelper.SharePdfDocument(Context!, ViewModel.Filepath.Replace("file://", ""));
        }
    }
}
