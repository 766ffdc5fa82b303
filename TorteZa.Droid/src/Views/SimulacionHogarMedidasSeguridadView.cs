/*
 * Fragment for the home simulation security measures step, with two info icons that each open
 * their own HTML tooltip balloon. Both balloons are built in OnCreateView from one
 * IberBalloonBuilder, taking their texts from the view model's localized strings "CajaFuerteInfo"
 * and "Revise". The two click handlers are attached in OnResume and removed in OnPause, so taps
 * are handled only while the fragment is in the foreground.
 */
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Com.Skydoves.Balloon;

namespace TorteZa.Droid.Views
{

    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Android.Runtime.Preserve(AllMembers = true)]
    public class SimulacionHogarMedidasSeguridadView :
        BaseFragment<SimulacionHogarMedidasSeguridadViewModel>
    {
        //Variables
        private ImageView helpCajaFuerte;
        /// <summary>
        /// Each icon is paired with one balloon: helpCajaFuerte with hintCajaFuerte, and
        /// tvToolTipInfo with hintDatosInfo.
        /// </summary>
        private ImageView tvToolTipInfo;

        protected override int FragmentId => Resource.Layout.view_simulacion_hogar_medidas_seguridad;

        private Balloon hintCajaFuerte;
        private Balloon hintDatosInfo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                        Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            helpCajaFuerte = view.FindViewById<ImageView>(Resource.Id.helpCajaFuerte);
            tvToolTipInfo = view.FindViewById<ImageView>(Resource.Id.tvToolTipInfo);

            // A single builder is configured once and used for both balloons, so they share its
            // styling and the HTML text setting.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            balloonBuilder.SetTextIsHtml(true);
            hintCajaFuerte = balloonBuilder
                .SetText(ViewModel.GetLocalizedText("CajaFuerteInfo")).Build();
            // Only the text changes before the second Build, so this balloon differs from
            // hintCajaFuerte only in its content.
            hintDatosInfo = balloonBuilder.SetText(ViewModel.GetLocalizedText("Revise")).Build();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            helpCajaFuerte.Click += HelpCajaFuerte_Click;
            tvToolTipInfo.Click += tvToolTipInfo_Click;
        }

        public override void OnPause()
        {
            helpCajaFuerte.Click -= HelpCajaFuerte_Click;
            tvToolTipInfo.Click -= tvToolTipInfo_Click;
            // Handlers are removed before the base pause so no tap opens a balloon while the
            // fragment is leaving the foreground.
            base.OnPause();
        }

        #region Listeners

        private void HelpCajaFuerte_Click(object sender, System.EventArgs e)
        {
            // Shows the balloon under its own icon; each icon opens only its matching balloon.
            hintCajaFuerte?.ShowAlignBottom(helpCajaFuerte);
        }

        private void tvToolTipInfo_Click(object sender, System.EventArgs e)
        {
            hintDatosInfo?.ShowAlignBottom(tvToolTipInfo);
        }

        #endregion
    }
}
