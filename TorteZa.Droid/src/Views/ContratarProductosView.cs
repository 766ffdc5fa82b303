/*
 * Shows product sections in the main content frame. OnCreateView attaches
 * ContratarProductosMvxRecyclerAdapter to the sections recycler with the view model's
 * SeleccionarProductoCommand, the command that clicks in the selected-products list also use.
 * While resumed, the fragment listens to the view model. A change to SeccionSeleccionada gives the
 * selected-products list a one-column grid, and a change to Title refreshes the title. Resume and
 * pause also swap the image of an icon owned by the host activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.View;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using MvvmCross.WeakSubscription;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratarProductosView")]
    public class ContratarProductosView : BaseFragment<ContratarProductosViewModel>
    {
        private View view;

        MvxRecyclerView rvSecciones;
        MvxRecyclerView rvProductosSeleccionados;
        ImageView ivContratar;

        protected override int FragmentId => Resource.Layout.ContratarProductosView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            rvSecciones = view.FindViewById<MvxRecyclerView>(Resource.Id.rvSecciones);
            // The icon is found in the host activity rather than in this layout, so its image is
            // shared with other screens and must be reset in OnPause.
            ivContratar = Activity?.FindViewById<ImageView>(Resource.Id.volver);

            // Passing the fragment's binding context lets the adapter read this view model as its
            // DataContext when filling each section row.
            ContratarProductosMvxRecyclerAdapter adapter = new ContratarProductosMvxRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext, ViewModel.SeleccionarProductoCommand);

            rvSecciones.Adapter = adapter;

            rvProductosSeleccionados = view.FindViewById<MvxRecyclerView>(Resource.Id.rvProductosSeleccion);

            rvProductosSeleccionados.ItemClick = ViewModel.SeleccionarProductoCommand;

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribed in OnResume and removed in OnPause, so the handler only runs while this
            // screen is active.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Raising the property at once runs the handler, so the selected-products list gets
            // its layout manager even when the selection was made before subscribing.
            ViewModel.RaisePropertyChanged(nameof(ViewModel.SeccionSeleccionada));

            // Marks the shared icon as selected while this screen is in front.
            ivContratar.SetImageResource(Resource.Drawable.ic_vector);

        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            // Returns the shared icon to its unselected image when the screen leaves the front.
            ivContratar.SetImageResource(Resource.Drawable.ic_vector_unselected);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.SeccionSeleccionada))
            {
                // A layout manager is set only when the selected section has at least one product;
                // with no section or an empty list the recycler is left as it was.
                if (rvProductosSeleccionados != null && ViewModel.SeccionSeleccionada != null && ViewModel.SeccionSeleccionada.Productos != null && ViewModel.SeccionSeleccionada.Productos.Count > 0)
                {
                    var layoutManager = new GridLayoutManager(rvProductosSeleccionados.Context, 1);

                    rvProductosSeleccionados.SetLayoutManager(layoutManager);
                }
            }
            else if (e.PropertyName == nameof(ViewModel.Title))
            {
                SetTitleFromViewModel();
            }
        }
    }
}
