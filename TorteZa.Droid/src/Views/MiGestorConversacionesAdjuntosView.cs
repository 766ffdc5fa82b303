/*
 * Shows a conversation's attachments inside the main screen's inner content area. When the
 * fragment view is created, the rvArchivosAdjuntos list is found and given the shared
 * MyGestorRecyclerAdapter, with an attachments header and an attachments no-data layout.
 */
using Android.App;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Activity = Android.App.Activity;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.innerContent, true)]
    public class MiGestorConversacionesAdjuntosView : BaseFragment<MiGestorConversacionesAdjuntosViewModel>
    {
        private View view;
        /// <summary>
        /// Kept as a field. The adapter picks its behaviour from the bound view model's type, so
        /// here it fills the header's filter tags from FiltrosAplicados. It also runs
        /// CargarMasDocumentosCommand when the last document row binds.
        /// </summary>
        private MyGestorRecyclerAdapter adapter;
        private MvxRecyclerView rvArchivosAdjuntos;

        protected override int FragmentId => Resource.Layout.view_fragment_migestor_docs_adjuntos;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            rvArchivosAdjuntos = view.FindViewById<MvxRecyclerView>(Resource.Id.rvArchivosAdjuntos);
            // No footer (0), and a no-data layout specific to attachments.
            adapter = new MyGestorRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext, this.ViewLifecycleOwner, Resource.Layout.item_header_migestor_documentos_adjuntos, 0, Resource.Layout.item_recycler_nodata_migestor_docsadjuntos);
            // Unlike the appointments screen, no layout manager or spacing decoration is set on
            // this list.
            rvArchivosAdjuntos.Adapter = adapter;
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public void OnScrollChanged()
        {
            
        }
    }
}
