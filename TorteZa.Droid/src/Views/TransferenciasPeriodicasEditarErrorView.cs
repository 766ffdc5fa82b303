/*
 * Shows the error screen for editing a periodic transfer and turns the phone number in its
 * description into a tappable link that runs the view model's LlamarParticularesCommand.
 * OnCreateView rebuilds the description as spanned text once; OnResume hides the activity's
 * toolbar and OnStop restores it.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Dialog;
using Google.Android.Material.TextField;
using Google.Android.Material.Tabs;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using System;
using static Android.Views.ViewGroup;
using static Android.Widget.RadioGroup;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEditarErrorView")]
    public class TransferenciasPeriodicasEditarErrorView : BaseFragment<TransferenciasPeriodicasEditarErrorViewModel>
    {
        private Toolbar toolbar;
        private TextView tvDescripcion;

        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_editar_error;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            tvDescripcion = view.FindViewById<TextView>(Resource.Id.tv_errorescueta_desc);

            // Hacemos que el telefono en la descripcion sea clicable para que llame
            SpannableString ss = new SpannableString(tvDescripcion.Text);
            var clickableSpan = new MyClickableSpan
            {
                Click = (obj) => ViewModel.LlamarParticularesCommand.Execute()
            };

            // Exact substring search for the number literal, so differently spaced text gives -1
            // and no link. If the description were "Llame al " followed by the number, start would
            // be 9 and the exclusive end 9 + 15 = 24.
            int startIndexOfLink = tvDescripcion.Text.IndexOf("+34 900 123 456");
            int endIndexOfLink = startIndexOfLink + "+34 900 123 456".Length;
            // The end index is computed even when the number is missing, so this check guards both
            // SetSpan calls.
            if (startIndexOfLink >= 0)
            {
                // ExclusiveExclusive limits the colour and click spans to exactly that range, so
                // text inserted at either edge is not included.
                ss.SetSpan(new ForegroundColorSpan(Android.Graphics.Color.Blue), startIndexOfLink, endIndexOfLink, SpanTypes.ExclusiveExclusive);
                ss.SetSpan(clickableSpan, startIndexOfLink, endIndexOfLink, SpanTypes.ExclusiveExclusive);
            }
            tvDescripcion.TextFormatted = ss;
            // A ClickableSpan only receives taps when the TextView uses LinkMovementMethod;
            // without it the number is coloured but does nothing.
            tvDescripcion.MovementMethod = new LinkMovementMethod();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            toolbar.Visibility = ViewStates.Visible;
        }

        #region Properties

        /// <summary>
        /// Turns a tap on the span into a call of the Click delegate; a tap does nothing while
        /// Click is null.
        /// </summary>
        private class MyClickableSpan : ClickableSpan
        {
            public Action<View> Click;

            public override void OnClick(View widget)
            {
                if (Click != null)
                    Click(widget);
            }
        }
        #endregion
    }
}
