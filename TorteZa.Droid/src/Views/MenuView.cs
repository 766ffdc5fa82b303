/*
 * Side-menu fragment bound to MenuViewModel, placed in the navigation container without joining
 * the back stack. It reaches its host activity through IMenuViewHandler, captured on attach and
 * cleared on detach. Through it, the drawer is closed when an item is chosen or the close button
 * is tapped.
 */
namespace TorteZa.Droid.Views
{
    using System.Threading.Tasks;
    using Android.Content;
    using Android.OS;
    using Android.Runtime;
    using Android.Views;
    using Android.Widget;
    using TorteZa.Core.ViewModels;
    using MvvmCross.Platforms.Android.Binding.BindingContext;
    using MvvmCross.Platforms.Android.Presenters.Attributes;
    using MvvmCross.Platforms.Android.Views.Fragments;

    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.navigation_fragment_container, false)]
    [Register("torteza.droid.views.MenuView")]
    public class MenuView : MvxFragment<MenuViewModel>
    {
        #region Internal.Interfaces

        /// <summary>
        /// MainView implements this by closing its right-side drawer.
        /// </summary>
        public interface IMenuViewHandler
        {
            void CloseDrawerLayoutOnItemSelected();
        }

        #endregion // #region Internal.Interfaces

        #region InstanceVariables

        private IMenuViewHandler _handler;

        #endregion // #region InstanceVariables

        #region Fields&Properties

        private MvvmCross.Platforms.Android.Binding.Views.MvxListView lvMenuItems;
        private ImageView btClose;
        private ImageView btContacto;

        #endregion // #region Fields&Properties

        #region Override.General

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            // BindingInflate applies the layout's MvvmCross bindings against this fragment's view
            // model; the base view is discarded.
            View view = this.BindingInflate(Resource.Layout.v_menu, null);

            #region Configuracion vistas

            lvMenuItems = view.FindViewById<MvvmCross.Platforms.Android.Binding.Views.MvxListView>(Resource.Id.lv_menuItems);
            // Closing is requested first and the item command runs 400 ms later, so the selection
            // happens after the drawer has begun closing.
            lvMenuItems.ItemClick = new MvvmCross.Commands.MvxCommand<MenuItemViewModel>(async (item) =>
            {
                this._handler?.CloseDrawerLayoutOnItemSelected();
                await Task.Delay(400);
                ViewModel.MenuItemSelectedCommand.Execute(item);
            });

            btClose = view.FindViewById<ImageView>(Resource.Id.btClose);

            #endregion // #region Configuracion vistas

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The close click is added on resume and removed on pause, giving one subscription per
            // visible period.
            this.btClose.Click += BtClose_Click;
        }

        public override void OnPause()
        {
            base.OnPause();

            this.btClose.Click -= BtClose_Click;
        }

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            // A host that doesn't implement the interface leaves the handler null, so the
            // null-conditional calls do nothing.
            if (context is IMenuViewHandler handler)
            {
                this._handler = handler;
            }
        }

        public override void OnDetach()
        {
            base.OnDetach();
            this._handler = null;
        }

        #endregion // #region Override.General

        #region UI.Events

        private async void BtClose_Click(object sender, System.EventArgs e)
        {
            this._handler?.CloseDrawerLayoutOnItemSelected();
            await Task.Delay(400);
        }

        #endregion
    }
}
