/*
 * Collects two choices and two help popups for a vehicle form. Tapping either of the two option
 * rows goes through OnClick, which runs the matching view-model command; the checkboxes themselves
 * are only read. Two help icons each open a balloon popup whose HTML text comes from the view
 * model's localized strings, and their click handlers are attached only while the fragment is
 * resumed.
 */
using System;
using Android.Content;
using Android.Net;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame)]
    public class SimulacionAutoCuentanosMasVehiculoView : BaseFragment<SimulacionAutoCuentanosMasVehiculoViewModel>, View.IOnClickListener
    {
        private View view;
        private Balloon ballonMatricula;
        private Balloon ballonFechaMatricula;
        private ImageView helpInfoMatricula;
        private ImageView helpInfoFechaMatricula;
        private CheckBox checkParticular;
        private LinearLayout llParticular;
        private CheckBox checkEmpresa;
        private LinearLayout llEmpresa;

        protected override int FragmentId => Resource.Layout.viewAuto_simulacionaucmvehiculo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            helpInfoMatricula = view.FindViewById<ImageView>(Resource.Id.helpInfoMatricula);
            helpInfoFechaMatricula = view.FindViewById<ImageView>(Resource.Id.helpInfoFechaMatricula);

            checkParticular = view.FindViewById<CheckBox>(Resource.Id.checkParticular);
            checkEmpresa = view.FindViewById<CheckBox>(Resource.Id.checkEmpresa);

            llParticular = view.FindViewById<LinearLayout>(Resource.Id.llParticular);
            // The whole row is the click target, not the checkbox inside it.
            llParticular.SetOnClickListener(this);

            llEmpresa = view.FindViewById<LinearLayout>(Resource.Id.llEmpresa);
            llEmpresa.SetOnClickListener(this);

            // One builder, set to treat text as HTML, produces both balloons; only the text
            // changes between the two Build calls.
            var builder = IberBalloonBuilder.Create(Activity, this);
            builder.SetTextIsHtml(true);
            // Texts are fetched through the view model by key, so ViewModel must already be
            // available when the view is created.
            ballonMatricula = builder.SetText(ViewModel.GetLocalizedText("MatriculaInfo")).Build();
            ballonFechaMatricula = builder.SetText(ViewModel.GetLocalizedText("FechaMatriculacionInfo")).Build();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Attached on resume and removed on pause, so a repeated resume never adds a second
            // handler to the same icon.
            helpInfoMatricula.Click += helpInfoMatricula_Click;
            helpInfoFechaMatricula.Click += helpInfoFechaMatricula_Click;
        }

        public override void OnPause()
        {
            base.OnPause();

            helpInfoMatricula.Click -= helpInfoMatricula_Click;
            helpInfoFechaMatricula.Click -= helpInfoFechaMatricula_Click;
        }

        /// <summary>
        /// Dispatches on the clicked view's id; for example, tapping llEmpresa runs
        /// SeleccionarUsoEmpresaCommand with true, and ids other than the two rows do nothing.
        /// </summary>
        public void OnClick(View v)
        {
            switch (v.Id)
            {
                case Resource.Id.llEmpresa:
                    CheckedEmpresa = true;
                    CheckedParticular = false;
                    // The null-conditional call skips execution when the view model exposes no
                    // command.
                    ViewModel.SeleccionarUsoEmpresaCommand?.Execute(true);
                    break;
                case Resource.Id.llParticular:
                    CheckedParticular = true;
                    CheckedEmpresa = false;
                    ViewModel.SeleccionarUsoParticularCommand?.Execute(true);
                    break;
            }
        }

        /// <summary>
        /// Reads the checkbox state directly, giving false when the checkbox was not found.
        /// </summary>
        public bool CheckedParticular
        {
            get => checkParticular?.Checked ?? false;
            set { }
        }

        public bool CheckedEmpresa
        {
            get => checkEmpresa?.Checked ?? false;
            set { }
        }

        private void helpInfoMatricula_Click(object sender, System.EventArgs e)
        {
            // Opens the popup under the icon that was tapped; a null balloon is skipped.
            ballonMatricula?.ShowAlignBottom(helpInfoMatricula);
        }

        private void helpInfoFechaMatricula_Click(object sender, System.EventArgs e)
        {
            ballonFechaMatricula?.ShowAlignBottom(helpInfoFechaMatricula);
        }
    }
}
