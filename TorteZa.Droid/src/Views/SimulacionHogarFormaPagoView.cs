/*
 * Fragment for the home simulation payment step that shows an HTML tooltip balloon under an info
 * icon when the icon is tapped. The balloon is built once in OnCreateView from IberBalloonBuilder
 * with the view model's localized "Revise" text. The icon's click handler is attached in OnResume
 * and removed in OnPause.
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
    public class SimulacionHogarFormaPagoView : BaseFragment<SimulacionHogarFormaPagoViewModel>
    {
        //Variables
        private ImageView tvToolTipInfo;
        
        protected override int FragmentId => Resource.Layout.view_simulacion_hogar_forma_pago;

        private Balloon hintDatosInfo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            tvToolTipInfo = view.FindViewById<ImageView>(Resource.Id.tvToolTipInfo);
            // The builder receives both the activity and this fragment; the balloon built from it
            // is reused for every tap until the view is created again.
            Balloon.Builder balloonBuilder = IberBalloonBuilder.Create(Activity, this);
            balloonBuilder.SetTextIsHtml(true);
            // Reads the view model while the view is created, so the view model must already be
            // attached at this point.
            hintDatosInfo = balloonBuilder.SetText(ViewModel.GetLocalizedText("Revise")).Build();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            tvToolTipInfo.Click += tvToolTipInfo_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            // Detaching here, paired with the attach in OnResume, stops a fragment resumed several
            // times from opening the balloon more than once per tap.
            tvToolTipInfo.Click -= tvToolTipInfo_Click;
        }

        #region Listeners

        private void tvToolTipInfo_Click(object sender, System.EventArgs e)
        {
            // Anchors the prebuilt balloon below the icon that was tapped.
            hintDatosInfo?.ShowAlignBottom(tvToolTipInfo);
        }

        #endregion
    }
}
