/*
 * Builds the tutorial offer dialog from its layout, copies the title, message and two answer texts
 * from the view model, and wires the three answer labels to click handlers only while the fragment
 * is resumed. OnCreateView must run before OnResume, as the Android fragment lifecycle ensures,
 * because it finds the labels that OnResume and OnPause subscribe and unsubscribe.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Offers the tutorial over the screen: its title and message, and three answers (see it, not
    /// interested, remind me later). Each answer runs the view model's command and then tells the
    /// handler, which closes the dialog.
    /// </summary>
    public class TutorialOverlayDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        /// <summary>
        /// Both are set once in the constructor; the view model must not be null, since
        /// OnCreateView reads it without a check, while a null handler is simply skipped.
        /// </summary>
        readonly ITutorialOverlayDialogHandler mHandler;
        readonly IBaseTutorialViewModel mViewModel;

        /// <summary>
        /// Each is null when the layout lacks that label, and every later use checks for this.
        /// </summary>
        CustomTextView tvMostrarMas, tvNoMeInteresa, tvRecordarMasTarde;

        public TutorialOverlayDialogFragment(Context context, ITutorialOverlayDialogHandler handler, IBaseTutorialViewModel viewModel)
        {
            mHandler = handler;
            mViewModel = viewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // Inflating with a null parent means the layout's root gets no layout parameters from
            // the dialog's container.
            var view = inflater.Inflate(Resource.Layout.v_tutorial_overlay_dialog, null);

            var tvTitulo = view.FindViewById<CustomTextView>(Resource.Id.tvTutorialOverlayTitulo);
            if (tvTitulo != null)
                tvTitulo.Text = mViewModel.TutorialTitulo;

            var tvMensaje = view.FindViewById<CustomTextView>(Resource.Id.tvTutorialOverlayMensaje);
            if (tvMensaje != null)
                tvMensaje.Text = mViewModel.TutorialMessage;

            tvMostrarMas = view.FindViewById<CustomTextView>(Resource.Id.tvTutorialOverlayMostrarMas);
            if (tvMostrarMas != null)
                tvMostrarMas.Text = mViewModel.SiDeacuerdoText;

            tvNoMeInteresa = view.FindViewById<CustomTextView>(Resource.Id.tvTutorialOverlayNoMeInteresa);
            if (tvNoMeInteresa != null)
                tvNoMeInteresa.Text = mViewModel.CerrarText;

            // This label keeps whatever text the layout gives it, because the view model supplies
            // none.
            tvRecordarMasTarde = view.FindViewById<CustomTextView>(Resource.Id.tvTutorialOverlayRecordarMasTarde);

            return view;
        }

        void MostrarMas_Click(object sender, EventArgs e)
        {
            mViewModel.GoToTutorialCommand?.Execute();
            mHandler?.OnMostrarMas();
        }

        void NoMeInteresa_Click(object sender, EventArgs e)
        {
            mViewModel.NotInterestedCommand?.Execute();
            mHandler?.OnNoMeInteresa();
        }

        void RecordarMasTarde_Click(object sender, EventArgs e)
        {
            mViewModel.RecordarMasTardeCommand?.Execute();
            mHandler?.OnRecordarMasTarde();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribing here and unsubscribing in OnPause keeps exactly one handler per label,
            // even after several pause and resume cycles.
            if (tvMostrarMas != null)
                tvMostrarMas.Click += MostrarMas_Click;
            if (tvNoMeInteresa != null)
                tvNoMeInteresa.Click += NoMeInteresa_Click;
            if (tvRecordarMasTarde != null)
                tvRecordarMasTarde.Click += RecordarMasTarde_Click;
        }

        public override void OnPause()
        {
            if (tvMostrarMas != null)
                tvMostrarMas.Click -= MostrarMas_Click;
            if (tvNoMeInteresa != null)
                tvNoMeInteresa.Click -= NoMeInteresa_Click;
            if (tvRecordarMasTarde != null)
                tvRecordarMasTarde.Click -= RecordarMasTarde_Click;

            base.OnPause();
        }
    }
}
