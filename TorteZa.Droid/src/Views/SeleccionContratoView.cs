/*
 * Activity that lists contracts grouped by key. The list is built once in OnCreate from the view
 * model's GroupedItems by placing each group key ahead of its contracts. Tapping a Contrato passes
 * it to the view model's ContratoSelectedCommand, and any other row is ignored. Because of
 * NoHistory, Android drops the activity from the back stack once the user leaves it.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Models;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Attributes;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SeleccionContratoView : BaseToolbarActivity<SeleccionContratoViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private MvxRecyclerView rvContratos;
        private IMvxCommand<object> _ContratosItemSelectedCommand;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_seleccion_contrato);


            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Applies the slide-in transition for this screen right after its content is set.
            this.OverridePendingTransition(Resource.Animation.slide_from_right,
                Resource.Animation.slide_to_left);

            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            // Tints the navigation icon that the home-as-up setting above adds to the toolbar.
            toolbar.NavigationIcon.SetColorFilter(Resources.GetColor(Resource.Color.toolbar_icons_color), PorterDuff.Mode.SrcAtop);

            rvContratos = FindViewById<MvxRecyclerView>(Resource.Id.rvContratos);

            rvContratos.SetLayoutManager(new AndroidX.RecyclerView.Widget.LinearLayoutManager(this));

            rvContratos.AddItemDecoration(new GridSpacingItemDecoration(1, DimensionHelper.DipToPx(this, 2), false));
            rvContratos.ItemClick = ContratosItemSelectedCommand;

            // Built only once here; nothing listens for later GroupedItems changes, so later
            // changes are not shown.
            IniciarListContratos();

        }

        #region commands
        public IMvxCommand<object> ContratosItemSelectedCommand
        {
            get
            {
                return _ContratosItemSelectedCommand ?? (_ContratosItemSelectedCommand = new MvxCommand<object>(item =>
                {
                    ExecuteContratoItemSelectedCommand(item);
                }));
            }
        }
        #endregion

        #region events
        private void ExecuteContratoItemSelectedCommand(object item)
        {
            // Group keys and any non-Contrato items are ignored.
            var contrato = item as TorteZa.Core.Models.Contrato;
            if (contrato != null)
            {
                ViewModel.ContratoSelectedCommand.Execute(contrato);
            }
        }
        #endregion

        #region Private Methods
        private void IniciarListContratos()
        {
            if (ViewModel.GroupedItems != null && rvContratos != null)
            {
                var flattenedList = GetFlattenedList(ViewModel.GroupedItems.ToList());
                rvContratos.ItemsSource = flattenedList;
            }
        }

        /// <summary>
        /// Each key is added as it is, followed by that group's contracts. For example, groups of 1
        /// and 2 contracts give 5 entries.
        /// </summary>
        private List<object> GetFlattenedList(List<SeleccionContratoGroup> groupedList)
        {
            var flattenedList = new List<object>();
            if (groupedList == null)
                return flattenedList;

            foreach (var group in groupedList)
            {
                flattenedList.Add(group.Key);
                flattenedList.AddRange(group);
            }
            return flattenedList;
        }

        #endregion
    }
}
