/*
 * Lists GDPR purposes as one inflated row per view model item, with a switch that mirrors
 * acceptance of the basic information. When the view model raises a Finalidades change while
 * resumed, the container is cleared and rebuilt. OnResume raises that change itself, so rows are
 * rebuilt after the subscription exists. Once each row is attached to the window, its HTML text
 * gets a clickable span over the first link's visible text, and tapping it runs the open-link
 * command for that row's purpose.
 */
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Fonts;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Java.Lang;
using System;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.GdprModificacionFinalidadesView")]
    public class GdprModificacionFinalidadesView : BaseFragment<GdprModificacionFinalidadesViewModel>,
        IFirmaViewModelHandler
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private View view;
        private View vSeparador;
        private LinearLayout llFinalidadesContainer;
        private ScrollView vScroll;
        private FirmaFragment mFirmaFragment;
        private CustomButton btFirmar;
        private CustomTextView ctvContenidoHtml;
        private Switch swAceptadoInformacionBasica;
        
        protected override int FragmentId => Resource.Layout.view_gdpr_modificacion_finalidades;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            
            vScroll = view.FindViewById<ScrollView>(Resource.Id.ScrollView01); 
            llFinalidadesContainer = view.FindViewById<LinearLayout>(Resource.Id.ll_finalidades_container);
            swAceptadoInformacionBasica = view.FindViewById<Switch>(Resource.Id.swAceptadoInformacionBasica);
            
            var set = this.CreateBindingSet<GdprModificacionFinalidadesView, GdprModificacionFinalidadesViewModel>();
            // The binding is OneWay, so the switch shows the view model value, but a user toggle
            // is not written back through this binding.
            set.Bind(swAceptadoInformacionBasica).For("Checked").To(vm => vm.AceptadoInformacionBasica).OneWay();
            set.Apply();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            
            // The change is raised after subscribing so the rows are built on every resume, even
            // if the list was set before the handler existed. It is skipped when the list is null,
            // because building the rows enumerates it.
            if(ViewModel.Finalidades != null) ViewModel.RaisePropertyChanged("Finalidades");
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        public override void OnStop()
        {
            base.OnStop();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Finalidades))
            {
                PopulateFinalidades(llFinalidadesContainer);
            }
        }

        /// <summary>
        /// Required by IFirmaViewModelHandler. This screen does nothing on that callback.
        /// </summary>
        public void OnCoordsKeyBoardShown() { }

        private void PopulateFinalidades(LinearLayout llFinalidadesContainer)
        {
            // Clearing first keeps one row per item, since rows are rebuilt on every resume.
            llFinalidadesContainer.RemoveAllViews();

            // ToList takes a snapshot, so the loop works over a fixed list even if the view model
            // collection changes meanwhile.
            var finalidadesCopia = ViewModel.Finalidades.ToList();

            for (int i = 0; i < finalidadesCopia.Count; i++)
            {
                // Each row is inflated from view_gdpr_finalidad with its item as DataContext, so
                // the row's bindings resolve against that purpose.
                var finalidadView = new MvxFrameControl(Resource.Layout.view_gdpr_finalidad, Context, null);
                finalidadView.DataContext = finalidadesCopia.ElementAt(i);
                finalidadView.LayoutParameters = new ViewGroup.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                
                // The span needs the row's bound text, so it is set up on attach. The handler
                // removes itself afterward, so each row is processed once.
                finalidadView.ViewAttachedToWindow += FinalidadView_ViewAttachedToWindow;
                
                llFinalidadesContainer.AddView(finalidadView);
            }
        }

        private void FinalidadView_ViewAttachedToWindow(object sender, View.ViewAttachedToWindowEventArgs e)
        {
            // The field is overwritten by every row that attaches. The click lambda does not rely
            // on it and finds its row through e.AttachedView instead.
            ctvContenidoHtml = e.AttachedView.FindViewById<CustomTextView>(Resource.Id.ctvContenidoHtml);
            // The span covers the rendered text of the first link in the HTML, located in the
            // text shown by the view. Rows without a link get no span.
            var indiceEnlace = ctvContenidoHtml.HtmlTextNoClickable.IndexOf("<a",
                System.StringComparison.CurrentCulture);
            
            // The search for '>' starts at the "<a", so it finds the end of the opening tag.
            // Example: "Lee <a href="x">la política</a>." has "<a" at 4 and '>' at 15.
            var indiceAperturaFin = indiceEnlace < 0 ? -1 : ctvContenidoHtml.HtmlTextNoClickable.IndexOf('>', indiceEnlace);
            
            var indiceCierreEnlace = indiceAperturaFin < 0 ? -1 : ctvContenidoHtml.HtmlTextNoClickable.IndexOf("</a>",
                indiceAperturaFin, System.StringComparison.CurrentCulture);
            // Continuing that example, "</a>" is at 27, so Substring(16, 11) gives "la política".
            // FromHtml decodes any entities, and Trim removes surrounding spaces.
            var textoEnlace = indiceCierreEnlace < 0 ? string.Empty : AndroidX.Core.Text.HtmlCompat.FromHtml(
                ctvContenidoHtml.HtmlTextNoClickable.Substring(indiceAperturaFin + 1, indiceCierreEnlace - indiceAperturaFin - 1),
                AndroidX.Core.Text.HtmlCompat.FromHtmlModeLegacy).ToString().Trim();
            // If the shown text is "Lee la política.", the link text starts at 4 and ends at 15,
            // exclusive. The start is -1 when there is no link text or it is not found. In that
            // case the end value is unused because SetSpan is skipped.
            var indiceInicialTexto = textoEnlace.Length == 0 ? -1 : (ctvContenidoHtml.Text ?? string.Empty).IndexOf(textoEnlace,
                System.StringComparison.CurrentCulture);
            var indiceFinalTexto = indiceInicialTexto + textoEnlace.Length;
            var ss = new SpannableString(ctvContenidoHtml.Text);
            var myClickableSpan = new MyClickableSpan()
            {
                Click = obj =>
                {
                    // The purpose is looked up by Key in the current list at click time.
                    // FirstOrDefault passes null to the command if that key is no longer present.
                    var finalidadACompletar = ViewModel.Finalidades.FirstOrDefault(x => (((MvxFrameControl)e.AttachedView).DataContext as GdprFinalidadViewModel).Key == x.Key);

                    ViewModel.AbrirEnlaceFinalidadCommand.Execute(finalidadACompletar);
                }
            };
            if (indiceInicialTexto >= 0)
                ss.SetSpan(myClickableSpan, indiceInicialTexto, indiceFinalTexto, SpanTypes.ExclusiveExclusive);
            ctvContenidoHtml.TextFormatted = ss;
            // Without LinkMovementMethod, taps on the text do not reach ClickableSpan.OnClick, so
            // the span would be drawn but not clickable.
            ctvContenidoHtml.MovementMethod = new LinkMovementMethod();

            e.AttachedView.ViewAttachedToWindow -= FinalidadView_ViewAttachedToWindow;
        }

        /// <summary>
        /// Adapts ClickableSpan to a delegate. A click does nothing when no delegate has been set.
        /// </summary>
        private class MyClickableSpan : ClickableSpan
        {
            public Action<View> Click;
            public override void OnClick(View widget)
            {
                Click?.Invoke(widget);
            }
        }
    }
}
