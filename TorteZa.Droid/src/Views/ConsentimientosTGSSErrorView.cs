/*
 * Shows an error screen as a back-stacked fragment in the main activity's content frame. After
 * inflation it rewrites the description text so that a fixed number literal inside it is blue and
 * tappable, and a tap runs the view model's LlamarParticularesCommand. The activity toolbar is
 * hidden from resume until stop.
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
    [Register("torteza.droid.views.ConsentimientosTGSSErrorView")]
    public class ConsentimientosTGSSErrorView : BaseFragment<ConsentimientosTGSSErrorViewModel>
    {
        private Toolbar toolbar;
        private TextView tvDescripcion;

        protected override int FragmentId => Resource.Layout.consentimientostgss_error_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = base.OnCreateView(inflater, container, savedInstanceState);
            this.toolbar = this.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

            tvDescripcion = root.FindViewById<TextView>(Resource.Id.tv_descripcion);
            // The spannable copy is built from the text the layout put in tv_descripcion, so that
            // text must contain the literal searched for below.
            SpannableString ss = new SpannableString(tvDescripcion.Text);
            MyClickableSpan clickableSpan = new MyClickableSpan();
            clickableSpan.Click = (obj) =>
            {
                ViewModel.LlamarParticularesCommand.Execute();
            };

            // The span starts at the literal's first character and ends just past its last; the
            // literal has 15 characters, so a match at index 40 gives the range 40 to 55.
            int start = tvDescripcion.Text.IndexOf("+34 600 000 000");
            int end = start + "+34 600 000 000".Length;
            // ExclusiveExclusive keeps text inserted at either edge out of the colour and click
            // spans.
            ss.SetSpan(new ForegroundColorSpan(Color.Blue), start, end, SpanTypes.ExclusiveExclusive);            
            ss.SetSpan(clickableSpan, start, end, SpanTypes.ExclusiveExclusive);

            tvDescripcion.TextFormatted = ss;
            // Without LinkMovementMethod the TextView does not pass taps to a ClickableSpan, so
            // the number would be coloured but not respond.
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
        /// Turns ClickableSpan into a settable delegate so the tap action can be a lambda; with
        /// Click unset a tap does nothing.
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
