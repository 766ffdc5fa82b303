/*
 * Binds a Java fragment class, so that each managed member forwards to Java over JNI and holds no
 * state of its own beyond the peer handle. The public constructor allocates a Java instance only
 * when the peer has none, and OnVideofinish passes a position to the Java callback. The nested
 * Companion builds fragments through Java's newInstance for a given NFCInstructionsMode.
 * WhenMappings can only wrap an existing Java object. Each of the three types keeps a static
 * _members, keyed by its JNI class name, from which its class handle, ThresholdClass and
 * ThresholdType are read.
 */
using AndroidX.Fragment.App;
using Com.Melnodex.Onboarding.Nfc.Entity;
using Kotlin.Jvm.Internal;
using static Com.Melnodex.Onboarding.Nfc.View.Adapter.NfcInstructionsViewPagerAdapter;

namespace Com.Melnodex.Onboarding.Nfc.View.Fragments {

	/// <summary>
	/// <para>A Fragment class representing instructions on how to perform certain NFC operations.</para>
	/// </summary>
	/// <java-name>
	/// com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment
	/// </java-name>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment", DoNotGenerateAcw=true)]
	public sealed class NfcInstructionsFragment : AndroidX.Fragment.App.Fragment, Com.Melnodex.Onboarding.Nfc.View.Adapter.NfcInstructionsViewPagerAdapter.IOnVideoFinish {

		/// <summary>
		/// Handle of the bound Java class, read from _members.
		/// </summary>
		internal static global::System.IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass {
			// Reports the bound Java class itself as the threshold the binding runtime compares
			// the peer against.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java instance without running any Java constructor; transfer states
		/// whether this peer takes over the reference.
		/// </summary>
		internal NfcInstructionsFragment (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcInstructionsFragment']/constructor[@name='NfcInstructionsFragment' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe NfcInstructionsFragment () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java instance is already attached to this peer, so
			// returning here avoids allocating a second one.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;

			// StartCreateInstance allocates the Java object and SetHandle takes over its local
			// reference. FinishCreateInstance then runs the "()V" constructor on it, and this
			// order is required because that step needs the handle already set.
			global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcInstructionsFragment']/method[@name='onVideofinish' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("onVideofinish", "(I)V", "")]
		public unsafe void OnVideofinish (int position)
		{
			// The id joins the Java method name with its JNI signature, one int in and void out,
			// and is used to look up the method on the Java class.
			const string __id = "onVideofinish.(I)V";

			// One argument slot on the stack, which avoids a heap allocation and stays valid only
			// for the duration of this call.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (position);
			// Dispatches virtually, so an override of onVideofinish in the object's Java class is
			// the one that runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Peer metadata for the fragment class, from which the class handle, method lookups and
		/// the managed peer type are read.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment", typeof (NfcInstructionsFragment));

		/// <java-name>
		/// com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment$Companion
		/// </java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			internal static global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion object; no Java code runs.
			/// </summary>
			internal Companion (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcInstructionsFragment.Companion']/constructor[@name='NfcInstructionsFragment.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Skips allocation when a Java instance is already attached to this peer.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker is sent as a zero handle, which Java receives as null.
					__args [0] = new global::Java.Interop.JniArgumentValue ((_constructor_marker == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					SetHandle (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable until the JNI calls above have returned, so its
					// handle cannot be released while Java is still using it.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.view.fragments']/class[@name='NfcInstructionsFragment.Companion']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.entity.NFCInstructionsMode']]"
			[global::Android.Runtime.Register ("newInstance", "(Lcom/melnodex/onboarding/nfc/entity/NFCInstructionsMode;)Lcom/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment;", "")]
			public unsafe global::Com.Melnodex.Onboarding.Nfc.View.Fragments.NfcInstructionsFragment NewInstance (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCInstructionsMode mode)
			{
				// Signature of one NFCInstructionsMode argument returning an
				// NfcInstructionsFragment.
				const string __id = "newInstance.(Lcom/melnodex/onboarding/nfc/entity/NFCInstructionsMode;)Lcom/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment;";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null mode is sent to Java as null rather than throwing on the managed
					// side.
					__args [0] = new global::Java.Interop.JniArgumentValue ((mode == null) ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) mode).Handle);
					// Calls the Companion class's own newInstance non-virtually, on this
					// Companion's Java object.
					global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wraps the returned local reference in a managed NfcInstructionsFragment and
					// hands the reference's ownership to the runtime.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.View.Fragments.NfcInstructionsFragment> (__result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Keeps mode reachable until the Java call has returned, so its handle stays
					// valid throughout.
					global::System.GC.KeepAlive (mode);
				}
			}

			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment$Companion", typeof (Companion));
		}

		/// <java-name>
		/// com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment$WhenMappings
		/// </java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {

			/// <summary>
			/// Handle of the WhenMappings Java class, read from its own _members.
			/// </summary>
			internal static global::System.IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// The only constructor, so instances come solely from wrapping Java objects that
			/// already exist.
			/// </summary>
			internal WhenMappings (global::System.IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Peer metadata for WhenMappings, keyed by its nested JNI class name.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/nfc/view/fragments/NfcInstructionsFragment$WhenMappings", typeof (WhenMappings));
		}
	}
}
