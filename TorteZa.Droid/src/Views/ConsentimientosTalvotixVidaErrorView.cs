/*
 * Shows an error screen as a back-stacked fragment in the main activity's content frame. After
 * inflation it rewrites the description so that a fixed number literal becomes blue and tappable,
 * and a tap runs the view model's LlamarParticularesCommand. The activity toolbar is hidden from
 * resume until stop.
 */
using System.Diagnostics;
using Android.OS;
using Android.Runtime;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using AndroidX.AppCompat.Widget;
using Android.Text;
using Android.Graphics;
using Android.Text.Method;
using Android.Text.Style;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsentimientosTalvotixVidaErrorView")]
    public class ConsentimientosTalvotixVidaErrorView : BaseFragment<ConsentimientosTalvotixVidaErrorViewModel>
    {
        private Toolbar toolbar;
        private TextView tvDescripcion;

        protected override int FragmentId => Resource.Layout.consentimientostalvotixvidaerror_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar is the activity's, shared with other screens, so OnStop makes it visible
            // again.
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            tvDescripcion = root.FindViewById<TextView>(Resource.Id.tv_descripcion);
            // Built from the layout's text for tv_descripcion, which must contain the literal
            // searched for below.
            SpannableString ss = new SpannableString(tvDescripcion.Text);
            MyClickableSpan clickableSpan = new MyClickableSpan();
            clickableSpan.Click = (obj) =>
            {
                ViewModel.LlamarParticularesCommand.Execute();
            };

            // The span covers the 15-character literal: a match at index 40 gives the range 40 to
            // 55.
            int start = tvDescripcion.Text.IndexOf("+34 600 000 000");
            int end = start + "+34 600 000 000".Length;
            // ExclusiveExclusive keeps text inserted at either edge out of both spans.
            ss.SetSpan(new ForegroundColorSpan(Color.Blue), start, end, SpanTypes.ExclusiveExclusive);            
            ss.SetSpan(clickableSpan, start, end, SpanTypes.ExclusiveExclusive);

            tvDescripcion.TextFormatted = ss;
            // LinkMovementMethod is what routes taps on the TextView to the ClickableSpan.
            tvDescripcion.MovementMethod = LinkMovementMethod.Instance;

            return root;
        }

        public override void OnResume()
        {
            base.OnResume();
            this.toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            this.toolbar.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Lets the tap action be given as a lambda; with Click unset a tap does nothing.
        /// </summary>
        class MyClickableSpan : ClickableSpan
        {
            public System.Action<View> Click;

            public override void OnClick(View widget)
            {
                Click?.Invoke(widget);
            }
        }
    }
}
