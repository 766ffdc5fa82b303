/*
 * Shows the list of shared documents as a fragment in MainViewModel's content_frame. It is set up
 * like the conversations list: a single-column grid with 2 dp spacing, fed by
 * MyGestorRecyclerAdapter. It reuses the conversations header layout and supplies its own item and
 * empty-list layouts.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class MiGestorDocumentosCompartidosView : BaseFragment<MiGestorDocumentosCompartidosViewModel>
    { 
        protected override int FragmentId => Resource.Layout.mi_gestor_documentos_compartidos_view;
        private View view;
        private MvxRecyclerView rvDocumentosCompartidos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {           
            this.view = base.OnCreateView(inflater, container, savedInstanceState);

            // The base OnCreateView has already inflated the layout named by FragmentId, so the
            // recycler view can be looked up in it.
            rvDocumentosCompartidos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvDocumentosCompartidos);
            // A span count of 1 gives one item per row, and the decoration's first argument
            // matches it.
            this.rvDocumentosCompartidos.SetLayoutManager(new AndroidX.RecyclerView.Widget.GridLayoutManager(this.Context, 1));
            this.rvDocumentosCompartidos.AddItemDecoration(new GridSpacingItemDecoration(1, DimensionHelper.DipToPx(this.Context, 2), false));
            // The adapter is held only in this local variable and in the recycler view's Adapter
            // property.
            var adapter = new MyGestorRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext, this.ViewLifecycleOwner, Resource.Layout.mi_gestor_documentos_compartidos_template_itemview, Resource.Layout.mi_gestor_conversaciones_template_itemview_header, Resource.Layout.mi_gestor_documentos_compartidos_template_itemview_emptylist);
            rvDocumentosCompartidos.Adapter = adapter;
            return this.view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}
