// Stand-in for Android.Widget.Filter (Mono.Android): filters an adapter's items by a text; a filter
// request runs at once (PerformFiltering, then PublishResults).
using Android.Runtime;

namespace Android.Widget
{
	[Register ("android/widget/Filter", DoNotGenerateAcw = true)]
	public abstract class Filter : Java.Lang.Object
	{
		protected Filter () { }

		protected Filter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		protected abstract FilterResults PerformFiltering (Java.Lang.ICharSequence constraint);

		protected abstract void PublishResults (Java.Lang.ICharSequence constraint, FilterResults results);

		public void InvokeFilter (Java.Lang.ICharSequence constraint)
		{
			// Filtering and publishing both run at once on the calling thread; on Android,
			// PerformFiltering runs on a worker thread and PublishResults runs later on the UI
			// thread.
			var results = PerformFiltering (constraint);
			PublishResults (constraint, results);
		}

		public void InvokeFilter (string constraint) => InvokeFilter (constraint == null ? null : new Java.Lang.String (constraint));

		public virtual Java.Lang.ICharSequence ConvertResultToStringFormatted (Java.Lang.Object resultValue) => resultValue == null ? new Java.Lang.String ("") : new Java.Lang.String (resultValue.ToString ());

		[Register ("android/widget/Filter$FilterResults", DoNotGenerateAcw = true)]
		public class FilterResults : Java.Lang.Object
		{
			public int Count { get; set; }

			public Java.Lang.Object Values { get; set; }
		}
	}
}
