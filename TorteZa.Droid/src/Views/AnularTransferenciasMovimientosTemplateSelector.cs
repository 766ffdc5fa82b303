/*
 * Chooses row layouts for the cancellable-transfers list. An item of type
 * ConsultaTransferenciasMovimientoViewModel gets view type 0 and the transfer row. Any other
 * object gets view type 1 and the separator row.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.App;
using TorteZa.Core.ViewModels;
using static Android.Provider.MediaStore;
using static Android.Net.Wifi.WifiEnterpriseConfig;

namespace TorteZa.Droid.Views
{
    public class AnularTransferenciasMovimientosTemplateSelector : MvxTemplateSelector<object>
    {
        public override int GetItemLayoutId(int fromViewType)

        {
            // Every view type other than 0 falls to the separator layout, so both methods must
            // keep 0 as the movement row.
            switch (fromViewType)
            {
                case 0: return Resource.Layout.fila_anular_transferencia;

                default: return Resource.Layout.fila_anular_transferencia_separador;
            }
        }

        protected override int SelectItemViewType(object forItemObject)
        {
            if (forItemObject is ConsultaTransferenciasMovimientoViewModel)
                return 0;
            else
                return 1;
        }
    }
}
