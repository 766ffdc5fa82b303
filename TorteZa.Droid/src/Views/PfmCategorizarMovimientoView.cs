/*
 * Drives the categorize-movement screen by building the full category list by hand and keeping a
 * filtered list in step with a search box. While resumed, it listens to the view model's
 * PropertyChanged and the search field's TextChanged. Each change in Categorias rebuilds one bound
 * row per category in a container. Each keystroke runs BuscarCommand and then opens or closes
 * every visible row of the filtered list. The handlers are attached in OnResume and removed in
 * OnPause, so nothing reacts while the fragment is paused.
 */
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Com.Google.Android.Flexbox;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmCategorizarMovimientoView))]
    public class PfmCategorizarMovimientoView : BaseFragment<PfmCategorizarMovimientoViewModel>
    {
        private NonScrollableRemeasurableMvxListView catRecList;
        private NonScrollableRemeasurableMvxListView catList;
        private NonScrollableRemeasurableMvxListView catFilList;
        private CustomEditText etBusqueda;
        private View view;

        protected override int FragmentId => Resource.Layout.pfm_categorizar_movimiento_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Kept in a field because PrepareListaCategorias looks up the container in it on every
            // rebuild.
            view = base.OnCreateView(inflater, container, savedInstanceState);
            catFilList = view.FindViewById<NonScrollableRemeasurableMvxListView>(Resource.Id.pfm_categorizar_movimiento_lista_filtrada);
            etBusqueda = view.FindViewById<CustomEditText>(Resource.Id.pfm_header_category_et_search);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            etBusqueda.TextChanged += EtBusqueda_TextChanged;

            if (ViewModel.Categorias != null)
            {
                // Re-raising Categorias when it already has data makes the handler just attached
                // above build the rows, since the change that filled it may have fired while the
                // fragment was not listening.
                ViewModel.RaisePropertyChanged(() => ViewModel.Categorias);
            }
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            etBusqueda.TextChanged -= EtBusqueda_TextChanged;
            base.OnPause();
        }

        private void EtBusqueda_TextChanged(object sender, TextChangedEventArgs e)
        {
            ViewModel.BuscarCommand.Execute(etBusqueda.Text);
            // The search term reaches the command on every change, but rows of the filtered list
            // expand only from three characters on. For example, "caf" expands them and "ca"
            // collapses them.
            if (etBusqueda.Text.Length >= 3)
            {
                ExpandOrCollapseAllItems(catFilList, true);
            }
            else
            {
                ExpandOrCollapseAllItems(catFilList, false);
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "ModoBuscador")
            {
                var modoBuscador = ViewModel.ModoBuscador;
            }

            // Only a non-null Categorias triggers a rebuild, so a null value leaves the rows
            // already shown.
            if (e.PropertyName == "Categorias" && ViewModel.Categorias != null)
            {
                PrepareListaCategorias();
            }
        }

        private void PrepareListaCategorias()
        {
            var container = view.FindViewById<LinearLayout>(Resource.Id.pfm_categorizar_movimiento_container_lista_completa);
            // Clearing first keeps repeated Categorias notifications from stacking duplicate rows.
            container.RemoveAllViews();
            for (int i = 0; i < ViewModel.Categorias.Count; i++)
            {
                // Each row is an MvxFrameControl that inflates the item layout, is bound to its
                // category through DataContext and is stretched to the container's width.
                MvxFrameControl itemView = new MvxFrameControl(Resource.Layout.pfm_categorizar_movimiento_item, Context, null);
                itemView.DataContext = ViewModel.Categorias[i];
                itemView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                if (itemView != null)
                {
                    container.AddView(itemView);
                }
            }
        }

        private void ExpandOrCollapseAllItems(NonScrollableRemeasurableMvxListView list, bool expand)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Indexes without a created child view come back null and are skipped.
                var child = list.GetChildAt(i);
                if (child != null)
                {
                    ExpandableLayout expandableLayout = child.FindViewById<ExpandableLayout>(Resource.Id.pfm_categorizar_movimiento_item_itemExpandable);
                    if (expandableLayout != null)
                    {
                        if (expand)
                        {
                            expandableLayout.ShowNow();
                        }
                        else
                        {
                            expandableLayout.HideNow();
                        }
                    }
                }
            }
            // Expanding or collapsing changes row heights, so the list's height is recomputed
            // afterwards from its children to fit the new content.
            list.JustifyListViewHeightBasedOnChildren();
        }
    }
}
