/*
 * Chooses recycler layouts for the notifications list: string items become headers and every other
 * item becomes a notification row.
 */
using Android.Nfc;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
    public class NotificacionesListadoTemplateSelector : MvxTemplateSelector<object>
    {
        public override int GetItemLayoutId(int fromViewType)
        {
			// SelectItemViewType returns view type 0 for strings, and every other type gets the
			// item layout.
			if(fromViewType == 0)
			{
				return Resource.Layout.notificaciones_listado_template_itemview_header;
			}
			return Resource.Layout.notificaciones_listado_template_itemview;
        }
        protected override int SelectItemViewType(object forItemObject)
        {
			// For example, a string item yields 0 and a non-string object yields 1.
			if(forItemObject is string)
			{
				return 0;
			}
			return 1;
        }
    }
}
