/*
 * Chooses row layouts for the transfer settlement-expenses list. GastoLiquidacion items get view
 * type 0 and a one-line item row. String key–value pairs get view type 1 and a link row. Any other
 * object gets view type 2.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using AndroidX.AppCompat.App;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using static Android.Provider.MediaStore;
using static Android.Net.Wifi.WifiEnterpriseConfig;

namespace TorteZa.Droid.Views
{
    public class TransferenciasGastosLiquidacionTemplateSelector : MvxTemplateSelector<object>
    {
        /// <summary>
        /// The view type numbers here must match the ones SelectItemViewType returns.
        /// </summary>
        public override int GetItemLayoutId(int fromViewType)
        {
            switch (fromViewType)
            {
                case 0:
                    return Resource.Layout.item_lista_una_linea_6;

                case 1:
                    return Resource.Layout.enlace_de_lista;

                default:
                    return 2;
            }
        }

        protected override int SelectItemViewType(object forItemObject)
        {
            if (forItemObject is GastoLiquidacion)
                return 0;

            // KeyValuePair is a struct, so this matches only a boxed pair whose key and value
            // types are both exactly string.
            if (forItemObject is KeyValuePair<string, string>)
                return 1;

            return 2;
        }
    }
}
