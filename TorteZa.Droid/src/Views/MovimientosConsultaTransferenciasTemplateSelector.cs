/*
 * Maps recycler items to two row layouts by view type. ConsultaTransferenciasMovimientoViewModel
 * items become type 0 and the detail layout; all other items become type 1 and
 * item_movimientos_transferencias.
 */
using Android.Views;
using Android.OS;
using Android.App;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using System;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    public class MovimientosConsultaTransferenciasTemplateSelector : MvxTemplateSelector<Object>
    {
        public override int GetItemLayoutId(int fromViewType)
        {
            // Any view type other than 0 falls back to the plain item layout.
            if (fromViewType == 0)
            {
                return Resource.Layout.item_movimientos_transferencias_detail;
            }
            return Resource.Layout.item_movimientos_transferencias;
        }

        protected override int SelectItemViewType(Object forItemObject)
        {
            // Type 0 here must match the 0 tested in GetItemLayoutId.
            if (forItemObject is ConsultaTransferenciasMovimientoViewModel)
            {
                return 0;
            }

            return 1;
        }
    }
}
