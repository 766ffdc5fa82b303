/*
 * Builds three help balloons for the dwelling details screen and shows each one below the icon
 * that was tapped. OnCreateView finds the icons and fills the balloon fields from one shared
 * builder, using localized text from the view model. OnResume and OnPause add and remove the click
 * handlers, so taps are handled only while the fragment is resumed. The handlers read the fields
 * that OnCreateView sets, so they depend on it having run first.
 */
using System;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using Android.Runtime;
using MvvmCross.Commands;
using Android.Widget;
using Com.Skydoves.Balloon;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Dwelling details screen: help icons open HTML balloons below themselves.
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
    [Register("torteza.droid.views.SimulacionHogarDatosDomicilioView")]
    public class SimulacionHogarDatosDomicilioView : BaseFragment<SimulacionHogarDatosDomicilioViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_datos_domicilio;
        /// <summary>
        /// Each icon field is paired with the balloon field of the same topic below; a handler
        /// shows that balloon anchored to that icon.
        /// </summary>
        private ImageView helpMetrosAnexos;
        private ImageView helpRehabilitacion;
        private ImageView tvToolTipInfo;
        private Balloon hintMetrosAnexos;
        private Balloon hintRehabilitacion;
        private Balloon hintDatosInfo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            helpRehabilitacion = view.FindViewById<ImageView>(Resource.Id.help_rehabilitacion);
            helpMetrosAnexos = view.FindViewById<ImageView>(Resource.Id.help_metros_anexos);
            // If any of these ids is missing from the layout, FindViewById returns null and the +=
            // in OnResume throws.
            tvToolTipInfo = view.FindViewById<ImageView>(Resource.Id.tv_tooltip_info);

            // Each Build uses the text set just before it on the shared builder; reordering
            // SetText and Build would give a balloon the wrong text.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            balloonBuilder.SetTextIsHtml(true);
            hintMetrosAnexos = balloonBuilder.SetText(ViewModel.GetLocalizedText("MetrosAnexosInfo")).Build();
            hintRehabilitacion = balloonBuilder.SetText(ViewModel.GetLocalizedText("RehabilitacionInfo")).Build();
            // The info icon's balloon uses the "Revise" text, the same key the insured-amounts and
            // optional-coverages screens use for their info icons.
            hintDatosInfo = balloonBuilder.SetText(ViewModel.GetLocalizedText("Revise")).Build();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Attached on resume and detached on pause, keeping at most one handler per icon.
            helpRehabilitacion.Click += HelpRehabilitacion_Click;
            helpMetrosAnexos.Click += HelpMetrosAnexos_Click;
            tvToolTipInfo.Click += tvToolTipInfo_Click;
        }

        /// <summary>
        /// Handlers are removed before base.OnPause runs, the reverse of OnResume, where base runs
        /// first.
        /// </summary>
        public override void OnPause()
        {
            helpRehabilitacion.Click -= HelpRehabilitacion_Click;
            helpMetrosAnexos.Click -= HelpMetrosAnexos_Click;
            tvToolTipInfo.Click -= tvToolTipInfo_Click;
            base.OnPause();
        }


        /// <summary>
        /// Does nothing if the balloon was never built.
        /// </summary>
        private void HelpRehabilitacion_Click(object sender, EventArgs e)
        {
            hintRehabilitacion?.ShowAlignBottom(helpRehabilitacion);
        }

        private void HelpMetrosAnexos_Click(object sender, EventArgs e)
        {
            // The anchor is the stored icon field, not sender, so the balloon appears below its
            // own icon.
            hintMetrosAnexos?.ShowAlignBottom(helpMetrosAnexos);
        }

        private void tvToolTipInfo_Click(object sender, EventArgs e)
        {
            // Shown below the general info icon rather than a field-specific one.
            hintDatosInfo?.ShowAlignBottom(tvToolTipInfo);
        }
    }
}
