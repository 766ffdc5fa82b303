/*
 * Shows the Coberturas list of SimulacionHogarCoberturasOpcionalesViewModel in an MvxRecyclerView
 * with its own item template, plus two help balloons and a StepperSegurosView whose Input view is
 * disabled. OnCreateView finds the views, builds the balloons and sets the template. OnResume
 * attaches the click and PropertyChanged handlers and loads Coberturas into the list, and OnPause
 * removes the handlers. While the fragment is resumed, any "Coberturas" change replaces the list's
 * ItemsSource.
 */
using System;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using Android.Runtime;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using Android.Widget;
using Com.Skydoves.Balloon;
using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Hosted by MainViewModel in frameNavHome and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(
            typeof(MainViewModel),
            Resource.Id.frameNavHome,
            true,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            int.MinValue,
            null,
            false,
            null,
            "",
            MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive,
            false)]
    [Register("torteza.droid.views.SimulacionHogarCoberturasOpcionalesView")]
    public class SimulacionHogarCoberturasOpcionalesView : BaseFragment<SimulacionHogarCoberturasOpcionalesViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_simulacion_hogar_coberturas_opcionales;
        private ImageView helpVehiculo;
        private ImageView tvToolTipInfo;

        private Balloon hintVehiculo;
        private Balloon hintDatosInfo;

        private MvxRecyclerView rvCoberturas;

        private StepperSegurosView stepperEmbarcaciones;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            helpVehiculo = view.FindViewById<ImageView>(Resource.Id.help_vehiculo);
            tvToolTipInfo = view.FindViewById<ImageView>(Resource.Id.tv_tooltip_info);

            // The shared builder keeps HTML enabled for both balloons; only the localized text key
            // differs between them.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            balloonBuilder.SetTextIsHtml(true);
            hintVehiculo = balloonBuilder.SetText(ViewModel.GetLocalizedText("HelpVehiculo")).Build();
            hintDatosInfo = balloonBuilder.SetText(ViewModel.GetLocalizedText("Revise")).Build();

            rvCoberturas = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_presupuesto_coberturas);
            // The template is set before OnResume assigns any ItemsSource, so every row is
            // inflated from rv_presupuesto_hogar_item_coberturas_opcionales; no custom adapter is
            // installed here.
            rvCoberturas.ItemTemplateId = Resource.Layout.rv_presupuesto_hogar_item_coberturas_opcionales;

            stepperEmbarcaciones = view.FindViewById<StepperSegurosView>(Resource.Id.stepper_Embarcaciones);
            // Only the stepper's Input view is disabled, so the value can't be typed there; the
            // stepper view itself is left enabled.
            stepperEmbarcaciones.Input.Enabled = false;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            helpVehiculo.Click += HelpVehiculo_Click;
            tvToolTipInfo.Click += tvToolTipInfo_Click;
            // If the view model or Coberturas is null, the list keeps its current ItemsSource
            // until a "Coberturas" change is raised.
            if (ViewModel?.Coberturas != null)
            {
                rvCoberturas.ItemsSource = ViewModel.Coberturas;
            }
            // Attached after the first load and removed in OnPause, so changes made while the
            // fragment is paused are picked up by the assignment above on the next resume.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            helpVehiculo.Click -= HelpVehiculo_Click;
            tvToolTipInfo.Click -= tvToolTipInfo_Click;
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void HelpVehiculo_Click(object sender, EventArgs e)
        {
            hintVehiculo?.ShowAlignBottom(helpVehiculo);
        }

        private void tvToolTipInfo_Click(object sender, EventArgs e)
        {
            hintDatosInfo?.ShowAlignBottom(tvToolTipInfo);
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Exact string match; any other property name, including null or empty, leaves the
            // list untouched.
            if (e.PropertyName == "Coberturas")
            {
                rvCoberturas.ItemsSource = ViewModel.Coberturas;
            }
        }

    }
}
