/*
 * Builds an operations dialog from MenuOperationViewModel: a title, a see-more link, a side-menu
 * icon, an unread-messages marker and a ViewPager of grid pages. Grid pages report taps back
 * through IMenuOpearrPagerHandler.OnItemClicked. Every tap leaves the dialog through one of three
 * Action properties that the opener sets. The link and icon click handlers are attached only
 * between OnResume and OnPause.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.ViewPager.Widget;
using TorteZa.Core.Models;
using TorteZa.Droid.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The operate menu: the screen's operations in pages of grids, a link to all operations and a
    /// button that opens the side menu, marked while there are unread messages. It only reports the
    /// taps; the screen that opened it acts on them.
    /// </summary>
    public class MenuOperarDialogFragment : AndroidX.Fragment.App.DialogFragment, IMenuOpearrPagerHandler
    {
        /// <summary>
        /// Hides the inherited Tag property with a constant that can be used as the fragment tag.
        /// </summary>
        public new const string Tag = nameof(MenuOperarDialogFragment);

        const int NumColumnas = 3;
        /// <summary>
        /// With three columns, nine items fill three rows per page.
        /// </summary>
        const int OperacionesPorPagina = 9;

        readonly MenuOperationViewModel mViewModel;

        CustomTextView tvVerMas;
        View ivMenuLateral;

        public Action<Enlace> OnEnlaceSelected { get; set; }

        public Action OnMoreOptionsClicked { get; set; }

        public Action OnAbrirMenuLateralClicked { get; set; }

        public MenuOperarDialogFragment(Context context, MenuOperationViewModel viewModel)
        {
            mViewModel = viewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base result is discarded; the layout is inflated here with no parent, so
            // container gives it no layout parameters.
            base.OnCreateView(inflater, container, savedInstanceState);

            var view = inflater.Inflate(Resource.Layout.v_menu_operar_dialog, null);

            var tvTitulo = view.FindViewById<CustomTextView>(Resource.Id.tvMenuOperarTitulo);
            // Each view is null-checked, so the layout may leave any of them out.
            if (tvTitulo != null)
                tvTitulo.Text = mViewModel.Operar;

            tvVerMas = view.FindViewById<CustomTextView>(Resource.Id.tvMenuOperarVerMas);
            if (tvVerMas != null)
                tvVerMas.Text = mViewModel.VerMasOperativas;

            ivMenuLateral = view.FindViewById(Resource.Id.ivMenuOperarMenuLateral);

            var ivMensajes = view.FindViewById(Resource.Id.ivMenuOperarMensajesSinLeer);
            if (ivMensajes != null)
                ivMensajes.Visibility = mViewModel.MensajesSinLeer ? ViewStates.Visible : ViewStates.Gone;

            var vpOperaciones = view.FindViewById<ViewPager>(Resource.Id.vpMenuOperar);
            // Uses ChildFragmentManager because the pages are fragments nested in this dialog.
            if (vpOperaciones != null)
                vpOperaciones.Adapter = new MenuOperarPagerAdapter(ChildFragmentManager, CrearPaginas());

            return view;
        }

        List<MenuOperarGridFragment> CrearPaginas()
        {
            // Each item keeps its index in the full list, so numbering continues across pages: the
            // first item on page two has index 9.
            var items = mViewModel.Operations.Select((enlace, i) => new MenuOperarGridItem(i, enlace)).ToList();
            var paginas = new List<MenuOperarGridFragment>();
            // For 20 operations, i takes the values 0, 9 and 18, giving pages of 9, 9 and 2 items;
            // no operations gives no pages.
            for (int i = 0; i < items.Count; i += OperacionesPorPagina)
                paginas.Add(new MenuOperarGridFragment(items.Skip(i).Take(OperacionesPorPagina).ToList(), NumColumnas, this));
            return paginas;
        }

        public void OnItemClicked(Enlace operacion)
        {
            // Taps are dropped while the opener has not set this action.
            OnEnlaceSelected?.Invoke(operacion);
        }

        void TvVerMas_Click(object sender, EventArgs e)
        {
            OnMoreOptionsClicked?.Invoke();
        }

        void IvMenuLateral_Click(object sender, EventArgs e)
        {
            OnAbrirMenuLateralClicked?.Invoke();
        }

        public override void OnResume()
        {
            base.OnResume();

            // Attached here and removed in OnPause, so a repeated resume never adds a handler
            // twice.
            if (tvVerMas != null)
                tvVerMas.Click += TvVerMas_Click;
            if (ivMenuLateral != null)
                ivMenuLateral.Click += IvMenuLateral_Click;
        }

        public override void OnPause()
        {
            if (tvVerMas != null)
                tvVerMas.Click -= TvVerMas_Click;
            if (ivMenuLateral != null)
                ivMenuLateral.Click -= IvMenuLateral_Click;

            base.OnPause();
        }
    }
}
