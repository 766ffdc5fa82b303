/*
 * Shows the list of active conversations as a fragment inside the content_frame of MainViewModel's
 * activity. OnCreateView lets the base class inflate the layout named by FragmentId. It then makes
 * the MvxRecyclerView a single-column grid with 2 dp spacing and gives it a
 * MyGestorRecyclerAdapter built with an item layout, a header layout and a progress layout.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The fragment goes into content_frame of the activity that hosts MainViewModel, and the true
    /// argument adds the transaction to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class MiGestorConversacionesView : BaseFragment<MiGestorConversacionesViewModel>
    {
        protected override int FragmentId => Resource.Layout.mi_gestor_conversaciones_view;

        private View view;
        private MyGestorRecyclerAdapter adapter;
        private MvxRecyclerView rvConversacionesActivas;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);

            rvConversacionesActivas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvConversacionesActivas);
            this.rvConversacionesActivas.SetLayoutManager(new AndroidX.RecyclerView.Widget.GridLayoutManager(this.Context, 1));
            this.rvConversacionesActivas.AddItemDecoration(new GridSpacingItemDecoration(1, DimensionHelper.DipToPx(this.Context, 2), false)); 
            // The cast throws if BindingContext is not an IMvxAndroidBindingContext. The third
            // layout here is progress_layout, where the documents screen passes an empty-list
            // layout instead.
            adapter = new MyGestorRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext, this.ViewLifecycleOwner, Resource.Layout.mi_gestor_conversaciones_template_itemview, Resource.Layout.mi_gestor_conversaciones_template_itemview_header, Resource.Layout.progress_layout);
            rvConversacionesActivas.Adapter = adapter;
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
    }
}
