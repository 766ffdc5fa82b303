// Stand-in for Telerik's DataPointBinding (com.telerik.widget.chart.engine.databinding): takes a value
// out of a data item.
using Android.Runtime;

namespace Com.Telerik.Widget.Chart.Engine.Databinding
{
	[Register ("com/telerik/widget/chart/engine/databinding/DataPointBinding", DoNotGenerateAcw = true)]
	public abstract class DataPointBinding : Java.Lang.Object
	{
		protected DataPointBinding () { }

		protected DataPointBinding (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public abstract Java.Lang.Object GetValue (Java.Lang.Object instance);
	}
}
