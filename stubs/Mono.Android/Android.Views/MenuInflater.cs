// Stand-in for Android.Views.MenuInflater (Mono.Android): fills a menu from a res/menu XML.
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
	[Register ("android/view/MenuInflater", DoNotGenerateAcw = true)]
	public class MenuInflater : Java.Lang.Object
	{
		readonly Context context;

		public MenuInflater (Context context)
		{
			this.context = context;
		}

		public void Inflate (int menuRes, IMenu menu)
		{
			var res = context.Resources;
			var xml = XElement.Load (res.GetXmlOf ("menu", menuRes));
			XNamespace android = AttributeSet.AndroidNs;
			// Reads only top-level items' id and title; Android also inflates groups, submenus,
			// icons and flags.
			foreach (var item in xml.Elements ("item")) {
				var id = ((string) item.Attribute (android + "id"))?.Replace ("@+id/", "").Replace ("@id/", "");
				var title = (string) item.Attribute (android + "title");
				if (title != null && title.StartsWith ("@string/"))
					title = res.GetString (res.GetIdentifier (title.Substring (8), "string", null));
				menu.Add (0, id == null ? 0 : res.GetIdentifier (id, "id", null), 0, title);
			}
		}
	}
}
