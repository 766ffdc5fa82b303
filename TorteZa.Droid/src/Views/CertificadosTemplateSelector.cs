/*
 * Picks row layouts for a mixed RecyclerView list: any string item gets view type 0 and the header
 * layout, and every other item gets type 1 and ItemTemplateId.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace TorteZa.Droid.Views
{
	public class CertificadosTemplateSelector : IMvxTemplateSelector
	{
		public int ItemTemplateId { get; set; } = Resource.Layout.item_certificado_cuenta;

		public int GetItemViewType(object item)
		{
			if (item is string)
				return 0;
			else
				return 1;
		}

		public int GetItemLayoutId(int viewType)
		{
			if (viewType == 0)
				return Resource.Layout.textView_header3;
			else
				return ItemTemplateId;
		}
	}
}
