/*
 * Adds tap-to-show help balloons to four info icons on the
 * SimulacionHogarCapitalesAseguradosViewModel screen. OnCreateView finds the icons and builds one
 * Balloon per icon from a single shared builder, each with HTML text fetched through
 * ViewModel.GetLocalizedText. Click handlers are attached in OnResume and removed in OnPause, and
 * each handler shows its balloon anchored below the icon that was tapped.
 */
using System;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using Android.Runtime;
using MvvmCross.Commands;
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
    [Register("torteza.droid.views.SimulacionHogarCapitalesAseguradosView")]
    public class SimulacionHogarCapitalesAseguradosView : BaseFragment<SimulacionHogarCapitalesAseguradosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_simulacion_capitales_asegurados_hogar;
        private ImageView helpContinente;
        private ImageView helpContenido;
        private ImageView helpValorEspecial;
        /// <summary>
        /// Fourth icon; its balloon, hintDatosInfo, carries the text for the "Revise" key.
        /// </summary>
        private ImageView tvToolTipInfo;
        private Balloon hintContinente;
        private Balloon hintContenido;
        private Balloon hintValorEspecial;
        private Balloon hintDatosInfo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            helpContinente = view.FindViewById<ImageView>(Resource.Id.help_continente);
            helpContenido = view.FindViewById<ImageView>(Resource.Id.help_contenido);
            helpValorEspecial = view.FindViewById<ImageView>(Resource.Id.help_valor_especial);
            tvToolTipInfo = view.FindViewById<ImageView>(Resource.Id.tv_tooltip_info);

            // IberBalloonBuilder.Create receives the activity and this fragment. The same builder
            // is reused, so each SetText(...).Build() takes the settings already on it plus the
            // new text; for example, hintContenido is built with HTML enabled and the
            // "ContenidoInfo" text.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            balloonBuilder.SetTextIsHtml(true);
            // The texts are fetched once, when the view is created.
            hintContinente = balloonBuilder.SetText(ViewModel.GetLocalizedText("ContinenteInfo")).Build();
            hintContenido = balloonBuilder.SetText(ViewModel.GetLocalizedText("ContenidoInfo")).Build();
            hintValorEspecial = balloonBuilder.SetText(ViewModel.GetLocalizedText("ValorEspecialInfo")).Build();
            hintDatosInfo = balloonBuilder.SetText(ViewModel.GetLocalizedText("Revise")).Build();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Attached in OnResume and removed in OnPause, so each icon has exactly one
            // subscription while the fragment is resumed.
            helpContinente.Click += HelpContinente_Click;
            helpContenido.Click += HelpContenido_Click;
            helpValorEspecial.Click += HelpValorEspecial_Click;
            tvToolTipInfo.Click += tvToolTipInfo_Click;
        }

        public override void OnPause()
        {
            helpContinente.Click -= HelpContinente_Click;
            helpContenido.Click -= HelpContenido_Click;
            helpValorEspecial.Click -= HelpValorEspecial_Click;
            tvToolTipInfo.Click -= tvToolTipInfo_Click;
            base.OnPause();
        }

        private void HelpContinente_Click(object sender, EventArgs e)
        {
            // The ?. skips the call if the balloon was never built; otherwise the balloon appears
            // aligned below its own icon.
            hintContinente?.ShowAlignBottom(helpContinente);
        }

        private void HelpContenido_Click(object sender, EventArgs e)
        {
            hintContenido?.ShowAlignBottom(helpContenido);
        }

        private void HelpValorEspecial_Click(object sender, EventArgs e)
        {
            hintValorEspecial?.ShowAlignBottom(helpValorEspecial);
        }

        private void tvToolTipInfo_Click(object sender, EventArgs e)
        {
            // The "Revise" balloon is anchored to tvToolTipInfo, the icon that raised the click.
            hintDatosInfo?.ShowAlignBottom(tvToolTipInfo);
        }
    }
}
