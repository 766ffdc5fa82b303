/*
 * Shows the Coberturas list of SimulacionHogarCoberturasIncluidasViewModel in an MvxRecyclerView
 * and adds three help balloons. OnCreateView finds the views, builds the balloons from one shared
 * builder and installs a SimulacionHogarCoberturasIncluidasRecyclerAdapter. ItemsSource is set
 * from code: OnResume assigns ViewModel.Coberturas, and while the fragment is resumed a
 * PropertyChanged handler reassigns it whenever the view model reports a "Coberturas" change. The
 * click and PropertyChanged handlers are attached in OnResume and removed in OnPause.
 */
using System;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using Android.Runtime;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using AndroidX.RecyclerView.Widget;
using Com.Skydoves.Balloon;
using Android.Widget;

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
    [Register("torteza.droid.views.SimulacionHogarCoberturasIncluidasView")]
    public class SimulacionHogarCoberturasIncluidasView : BaseFragment<SimulacionHogarCoberturasIncluidasViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_simulacion_hogar_coberturas;
        private ImageView helpRestauracion;
        private ImageView helpResponsabilidadCivil;
        private ImageView tvToolTipInfo;
        private Balloon hintRestauracion;
        private Balloon hintResponsabilidadCivil;
        private Balloon hintDatosInfo;

        /// <summary>
        /// Receives the custom adapter in OnCreateView and its ItemsSource in OnResume and
        /// ViewModel_PropertyChanged.
        /// </summary>
        private MvxRecyclerView rvCoberturas;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            rvCoberturas = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_presupuesto_coberturas);
            helpRestauracion = view.FindViewById<ImageView>(Resource.Id.help_restauracion);
            helpResponsabilidadCivil = view.FindViewById<ImageView>(Resource.Id.help_responsabilidad_civil);
            tvToolTipInfo = view.FindViewById<ImageView>(Resource.Id.tv_tooltip_info);

            // One builder serves all three balloons: each SetText(...).Build() keeps HTML enabled
            // and swaps only the text key.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            balloonBuilder.SetTextIsHtml(true);
            hintRestauracion = balloonBuilder.SetText(ViewModel.GetLocalizedText("RestauracionInfo")).Build();
            hintResponsabilidadCivil = balloonBuilder.SetText(ViewModel.GetLocalizedText("ResponsabilidadCivilInfo")).Build();
            hintDatosInfo = balloonBuilder.SetText(ViewModel.GetLocalizedText("RestoCoberturasIncluidas")).Build();

            // Gets the fragment's Context and binding context; the explicit cast throws
            // InvalidCastException if BindingContext is not an IMvxAndroidBindingContext.
            var adapter = new SimulacionHogarCoberturasIncluidasRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext);

            rvCoberturas.Adapter = adapter;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            helpRestauracion.Click += HelpRestauracion_Click;
            helpResponsabilidadCivil.Click += HelpResponsabilidad_Click;
            tvToolTipInfo.Click += tvToolTipInfo_Click;
            // The handler is attached before the first load. Assigning again on every resume picks
            // up whatever collection the view model holds now, including one replaced while
            // paused, when the handler was detached.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // A null view model or a null Coberturas leaves ItemsSource as it was until a
            // "Coberturas" change arrives.
            if (ViewModel?.Coberturas != null)
            {
                rvCoberturas.ItemsSource = ViewModel.Coberturas;
            }
        }

        public override void OnPause()
        {
            helpRestauracion.Click -= HelpRestauracion_Click;
            helpResponsabilidadCivil.Click -= HelpResponsabilidad_Click;
            tvToolTipInfo.Click -= tvToolTipInfo_Click;
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Exact string match: other properties are ignored, and a null or empty PropertyName
            // does not refresh the list.
            if (e.PropertyName == "Coberturas")
            {
                rvCoberturas.ItemsSource = ViewModel.Coberturas;
            }
        }

        private void HelpRestauracion_Click(object sender, EventArgs e)
        {
            // Shows the balloon below its icon; the ?. skips the call if the balloon is null.
            hintRestauracion?.ShowAlignBottom(helpRestauracion);
        }

        private void HelpResponsabilidad_Click(object sender, EventArgs e)
        {
            hintResponsabilidadCivil?.ShowAlignBottom(helpResponsabilidadCivil);
        }

        private void tvToolTipInfo_Click(object sender, EventArgs e)
        {
            hintDatosInfo?.ShowAlignBottom(tvToolTipInfo);
        }
    }
}
