// Stand-in for Android.Provider.ContactsContract (Mono.Android): the contacts provider's names.
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/ContactsContract", DoNotGenerateAcw = true)]
	public sealed class ContactsContract : Java.Lang.Object
	{
		[Register ("android/provider/ContactsContract$CommonDataKinds", DoNotGenerateAcw = true)]
		public sealed class CommonDataKinds : Java.Lang.Object
		{
			[Register ("android/provider/ContactsContract$CommonDataKinds$Phone", DoNotGenerateAcw = true)]
			public sealed class Phone : Java.Lang.Object
			{
				public const string Number = "data1";
				public const string DisplayName = "display_name";

				public static Android.Net.Uri ContentUri => Android.Net.Uri.Parse ("content://com.android.contacts/data/phones");
			}
		}
	}
}
