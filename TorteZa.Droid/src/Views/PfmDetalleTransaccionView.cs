/*
 * Shows a transaction's detail with its tags as chips and swaps the activity toolbar for the
 * screen's own header container. OnResume hides the activity toolbar and shows the local
 * container, and OnStop reverses this, so the swap lasts while the fragment is visible. Tag chips
 * are rebuilt whenever Etiquetas changes. If the chip container is not yet attached to a window,
 * the fill waits for its attach event.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using Com.Google.Android.Flexbox;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models;
using System.Collections.Generic;
using AndroidX.Core.App;
using Android;
using TorteZa.Droid.CustomViews;
using Android.Views.Animations;
using TorteZa.Core.ViewModels.PFM;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmDetalleTransaccionView))]
    public class PfmDetalleTransaccionView : BaseMenuOperarFragment<PfmDetalleTransaccionViewModel>
    {
        private MvxFrameControl frameEtiquetas;
        private Toolbar toolbar;
        private View toolbarContainer;
        private View view;

        protected override int FragmentId => Resource.Layout.pfm_detalle_transaccion_layout;

        protected override List<Enlace> GetOperarMenuItems() => ViewModel.Operations;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Holds the tag chips; its FlexboxLayout is looked up again on each fill.
            frameEtiquetas = view.FindViewById<MvxFrameControl>(Resource.Id.pfm_detalle_transaction_detail_container_etiquetas);
            //Como esta pantalla se comparte entre albaranes y pfm navego en otro de los controles
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.ibfa_activity_container_toolbar);
            toolbarContainer = view.FindViewById<View>(Resource.Id.pfm_detalle_transaction_detail_container);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            if (ViewModel.Etiquetas != null)
            {
                // Re-raising Etiquetas makes the handler just attached draw the tags already held
                // at resume time, which no later notification would otherwise report.
                ViewModel.RaisePropertyChanged(() => ViewModel.Etiquetas);
            }
            toolbar.Visibility = ViewStates.Gone;
            toolbarContainer.Visibility = ViewStates.Visible;
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        public override void OnStop() {
            // Undoing the swap in OnStop rather than OnPause keeps the local header while the
            // screen is paused but still visible.
            if (toolbarContainer != null) {
                toolbarContainer.Visibility = ViewStates.Gone;
            }
            if (toolbar != null) {
                toolbar.Visibility = ViewStates.Visible;
            }
            base.OnStop();
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the Etiquetas notification matters here, and other property names are ignored.
            if (e.PropertyName == "Etiquetas")
            {
                PopulateEtiquetasMovimiento(frameEtiquetas);
            }
        }

        private void PopulateEtiquetasMovimiento(MvxFrameControl container)
        {
            if (ViewModel.Etiquetas == null)
            {
                return;
            }
            // When the container is not attached yet, the fill is deferred to its
            // ViewAttachedToWindow event instead of running now.
            if (container.IsAttachedToWindow)
            {
                FillEtiquetas(container);
            }
            else
            {
                container.ViewAttachedToWindow += EtiquetasContainer_ViewAttachedToWindow;
            }
        }

        private void EtiquetasContainer_ViewAttachedToWindow(object sender, View.ViewAttachedToWindowEventArgs e)
        {
            FillEtiquetas(e.AttachedView as MvxFrameControl);
            // The handler removes itself after one run, so each deferral fills the chips once.
            e.AttachedView.ViewAttachedToWindow -= EtiquetasContainer_ViewAttachedToWindow;
        }

        private void FillEtiquetas(MvxFrameControl container)
        {
            FlexboxLayout tagsLayout = container.FindViewById<FlexboxLayout>(Resource.Id.pfm_edit_tags_container_tags);
            // Clearing first keeps repeated Etiquetas notifications from duplicating chips.
            tagsLayout.RemoveAllViews();
            foreach (var tag in ViewModel.Etiquetas.Tags)
            {
                tagsLayout.AddView(CreatePFMTagView(tag));
            }
        }

        private View CreatePFMTagView(string name)
        {
            // Each tag name becomes a new PFMTag in the dark style, added in the order of Tags.
            PFMTag pFMTag = new PFMTag(Context);
            pFMTag.SetTagText(name);
            pFMTag.SetTagDarkTheme();
            return pFMTag;
        }
    }
}
