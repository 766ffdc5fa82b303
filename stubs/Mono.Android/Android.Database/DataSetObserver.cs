// Stand-in for Android.Database.DataSetObserver (Mono.Android): hears an adapter's data change.
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/DataSetObserver", DoNotGenerateAcw = true)]
	public abstract class DataSetObserver : Java.Lang.Object
	{
		public virtual void OnChanged () { }

		public virtual void OnInvalidated () { }
	}
}
