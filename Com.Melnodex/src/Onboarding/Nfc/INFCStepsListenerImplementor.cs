/*
 * Implements the listener interface through a managed class registered under a Java type name; the
 * constructor creates the matching Java object over JNI, and the class adds no callback members of
 * its own.
 */
namespace Com.Melnodex.Onboarding.Nfc {
	#region Callback classes

	[global::Android.Runtime.Register ("mono/com/melnodex/onboarding/nfc/NFCStepsListenerImplementor")]
	internal sealed class INFCStepsListenerImplementor : global::Java.Lang.Object, INFCStepsListener {

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.nfc']/interface[@name='NFCStepsListener']"
		public INFCStepsListenerImplementor ()
			: base (global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/melnodex/onboarding/nfc/NFCStepsListenerImplementor", "()V", global::System.Array.Empty<global::Android.Runtime.JValue> ()),
			      global::Android.Runtime.JniHandleOwnership.TransferLocalRef)
		{
			// Runs the no-argument Java constructor ("()V") on the object that StartCreateInstance
			// allocated in the base call, whose local reference this peer now owns.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V", global::System.Array.Empty<global::Android.Runtime.JValue> ());
		}
			
		#pragma warning disable 0169
		/// <summary>
		/// Returns true for every argument, null included, without reading it.
		/// </summary>
		internal static bool __IsEmpty (INFCStepsListenerImplementor value)
		{
			return true;
		}
		#pragma warning restore 0169
	}

	#endregion
}
