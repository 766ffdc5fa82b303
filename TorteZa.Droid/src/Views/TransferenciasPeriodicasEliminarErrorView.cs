/*
 * Shows the error screen after a failed periodic-transfer deletion and hides the activity's shared
 * toolbar while it is visible. It also turns a phone number inside the description text into a
 * tappable link. OnCreateView wraps the layout text in a SpannableString, colours the number blue
 * and attaches a clickable span that runs the view model's LlamarParticularesCommand.
 * LinkMovementMethod makes the TextView deliver taps to that span. The toolbar is hidden on
 * OnResume and shown again on OnStop.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEliminarErrorView")]

    public class TransferenciasPeriodicasEliminarErrorView : BaseFragment<TransferenciasPeriodicasEliminarErrorViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private TextView tvDescripcion;
        /// <summary>
        /// Adapts ClickableSpan to a delegate so the tap action can be supplied as a lambda; when
        /// no delegate is set, a tap does nothing.
        /// </summary>
        private class MyClickableSpan : ClickableSpan
        {
            public System.Action<View> Click;

            public override void OnClick(View widget)
            {
                Click?.Invoke(widget);
            }
        }
        protected override int FragmentId => Resource.Layout.TransferenciasPeriodicasEliminarErrorView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            tvDescripcion = view.FindViewById<TextView>(Resource.Id.tvDescripcionError);

            // The span is built from the text already in the layout, so the number must appear
            // there word for word.
            SpannableString spannableString = new SpannableString(tvDescripcion.Text);
            var myClickableSpan = new MyClickableSpan();
                myClickableSpan.Click +=  obj =>
                {
                ViewModel.LlamarParticularesCommand.Execute();

                };
            // The link covers exactly the characters of the number literal: from its first index
            // up to that index plus the literal's length, with the end exclusive.
            var iniInd = tvDescripcion.Text.IndexOf("+34 900 000 000");
            var finInd = iniInd + "+34 900 000 000".Length;
            // ExclusiveExclusive means text later inserted at either edge of the number does not
            // pick up the colour or the click.
            spannableString.SetSpan(new ForegroundColorSpan(Color.Blue), iniInd, finInd, SpanTypes.ExclusiveExclusive);
            spannableString.SetSpan(myClickableSpan, iniInd, finInd, SpanTypes.ExclusiveExclusive);
            tvDescripcion.TextFormatted = spannableString;
            // Without LinkMovementMethod the TextView would not pass taps on to the ClickableSpan.
            tvDescripcion.MovementMethod = new LinkMovementMethod();
            return view;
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
                toolbar.Visibility = Android.Views.ViewStates.Visible;
        }
    }
}
