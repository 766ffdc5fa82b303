/*
 * Exposes the Java class SubbandSyn to managed code. Its fields hFilter, magbits and vFilter
 * become properties that read and write the Java fields directly on every access, and its
 * constructors create the Java object and bind this wrapper to it. Property getters such as HH or
 * Parent call the Java method virtually, so a Java override runs. The static n_ callbacks, with
 * lazily cached delegates, handle calls from Java into managed overrides, and each returns its
 * result as a new local reference. Split is the only call with arguments, and it keeps its filter
 * wrappers alive until Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn", DoNotGenerateAcw=true)]
	public class SubbandSyn : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/field[@name='hFilter']"
		[Register ("hFilter")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SynWTFilter? HFilter {
			// No managed copy is cached; each read fetches the current Java field, so a change
			// made on the Java side is seen at once.
			get {
				const string __id = "hFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilter;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field read yields a local reference, and TransferLocalRef makes the returned
				// wrapper its owner.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SynWTFilter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "hFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilter;";
				// The Java field keeps its own reference to the object once it is set, so the
				// temporary local handle made here is no longer needed afterwards.
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					// Runs even if SetValue throws, so a failed set does not leak a local
					// reference.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/field[@name='magbits']"
		[Register ("magbits")]
		public int Magbits {
			get {
				const string __id = "magbits.I";
				// An int field is read by value, so there is no JNI reference to own or free.
				var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}
			set {
				const string __id = "magbits.I";
				// The finally is empty because a primitive value needs no cleanup.
				try {
					var native_value = value;
					_members.InstanceFields.SetValue (__id, this, native_value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/field[@name='vFilter']"
		[Register ("vFilter")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SynWTFilter? VFilter {
			// Same read path as HFilter, for the vertical filter field.
			get {
				const string __id = "vFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilter;";
				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SynWTFilter> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// Same set path as HFilter: a temporary local handle, always deleted in the
				// finally.
				const string __id = "vFilter.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SynWTFilter;";
				var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Shared by every SubbandSyn wrapper. The method and field ids used below are resolved
		/// against this class's Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn", typeof (SubbandSyn));

		/// <summary>
		/// Handle to the Java class object for SubbandSyn. The new modifier hides the base class
		/// member of the same name, so code typed as SubbandSyn gets this class and not Subband's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Points at the same shared table as JniPeerMembers, so lookups made for an instance of a
		/// managed subclass still resolve against SubbandSyn.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Binds to a Java object that already exists, for instance when a reference returned from
		/// Java is wrapped; no Java constructor runs.
		/// </summary>
		protected SubbandSyn (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/constructor[@name='SubbandSyn' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SubbandSyn () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object is bound to this wrapper, so returning here
			// avoids creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Created for GetType() rather than SubbandSyn, so a managed subclass gets its own
				// Java peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle is bound before FinishCreateInstance runs the Java constructor, so a
				// callback from that constructor can already find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/constructor[@name='SubbandSyn' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.WaveletFilter[]'] and parameter[7][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.WaveletFilter[]']]"
		[global::Android.Runtime.Register (".ctor", "(IIIII[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)V", "")]
		public unsafe SubbandSyn (int w, int h, int ulcx, int ulcy, int lvls, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter?[]? hfilters, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter?[]? vfilters) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Five ints (width, height, upper-left x and y, levels) followed by two WaveletFilter
			// arrays; the order must match the Java constructor.
			const string __id = "(IIIII[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)V";

			if (Handle != IntPtr.Zero)
				return;

			// Each managed filter array is copied into a new Java array before the call, since JNI
			// can only pass Java references.
			IntPtr native_hfilters = JNIEnv.NewArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (hfilters);
			IntPtr native_vfilters = JNIEnv.NewArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (vfilters);

			try {
				var __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (w);
				__args [1] = new JniArgumentValue (h);
				__args [2] = new JniArgumentValue (ulcx);
				__args [3] = new JniArgumentValue (ulcy);
				__args [4] = new JniArgumentValue (lvls);
				__args [5] = new JniArgumentValue (native_hfilters);
				__args [6] = new JniArgumentValue (native_vfilters);
				// Same two-step creation as the parameterless constructor, now passing all seven
				// arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Cleanup is done only for a non-null array.
				if (hfilters != null) {
					// Copies the Java array's elements back into the managed array, so the caller
					// sees any element the Java constructor replaced, and then frees the local
					// array reference.
					JNIEnv.CopyArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (native_hfilters, hfilters);
					JNIEnv.DeleteLocalRef (native_hfilters);
				}
				if (vfilters != null) {
					JNIEnv.CopyArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (native_vfilters, vfilters);
					JNIEnv.DeleteLocalRef (native_vfilters);
				}
				// Keeps the managed arrays and the filter wrappers they hold from being collected
				// until the Java constructor has returned.
				GC.KeepAlive (hfilters);
				GC.KeepAlive (vfilters);
			}
		}

		/// <summary>
		/// Caches the delegate that Java method registration asks for. It is built on the first
		/// request and reused afterwards.
		/// </summary>
		static Delegate? cb_getHH;
#pragma warning disable 0169
		static Delegate GetGetHHHandler ()
		{
			// Builds the delegate only if none is cached yet. The marshal type takes the JNI
			// environment and the object and returns one reference.
			cb_getHH ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHH);
			return cb_getHH;
		}

		/// <summary>
		/// Called when Java invokes getHH on an object backed by a managed subclass. It finds the
		/// managed wrapper without taking over the caller's reference, reads HH, which may be a
		/// managed override, and returns a new local reference for Java.
		/// </summary>
		static IntPtr n_GetHH (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HH);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='getHH' and count(parameter)=0]"
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? HH {
			// Register ties the Java getHH to GetGetHHHandler, which is how a managed override
			// becomes reachable from Java.
			[Register ("getHH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetHHHandler")]
			get {
				const string __id = "getHH.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				// Virtual dispatch lets a Java subclass's getHH run. null is passed because the
				// method takes no arguments.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes the returned wrapper the owner of the local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching as cb_getHH, for getHL.
		/// </summary>
		static Delegate? cb_getHL;
#pragma warning disable 0169
		static Delegate GetGetHLHandler ()
		{
			cb_getHL ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHL);
			return cb_getHL;
		}

		/// <summary>
		/// Same path as n_GetHH, returning HL.
		/// </summary>
		static IntPtr n_GetHL (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HL);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='getHL' and count(parameter)=0]"
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? HL {
			[Register ("getHL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetHLHandler")]
			get {
				const string __id = "getHL.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				// Same virtual call as HH, for getHL.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching, for getHorWFilter.
		/// </summary>
		static Delegate? cb_getHorWFilter;
#pragma warning disable 0169
		static Delegate GetGetHorWFilterHandler ()
		{
			cb_getHorWFilter ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHorWFilter);
			return cb_getHorWFilter;
		}

		static IntPtr n_GetHorWFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The result is exposed as IWaveletFilter, but it is handed back to Java as a plain
			// object reference.
			return JNIEnv.ToLocalJniHandle (__this.HorWFilter);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='getHorWFilter' and count(parameter)=0]"
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? HorWFilter {
			[Register ("getHorWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "GetGetHorWFilterHandler")]
			get {
				const string __id = "getHorWFilter.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned Java WaveletFilter through the IWaveletFilter interface type.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching, for getLH.
		/// </summary>
		static Delegate? cb_getLH;
#pragma warning disable 0169
		static Delegate GetGetLHHandler ()
		{
			cb_getLH ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLH);
			return cb_getLH;
		}

		static IntPtr n_GetLH (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same path as n_GetHH, returning LH.
			return JNIEnv.ToLocalJniHandle (__this.LH);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='getLH' and count(parameter)=0]"
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? LH {
			[Register ("getLH", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetLHHandler")]
			get {
				const string __id = "getLH.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching, for getLL.
		/// </summary>
		static Delegate? cb_getLL;
#pragma warning disable 0169
		static Delegate GetGetLLHandler ()
		{
			cb_getLL ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLL);
			return cb_getLL;
		}

		static IntPtr n_GetLL (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same path as n_GetHH, returning LL.
			return JNIEnv.ToLocalJniHandle (__this.LL);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='getLL' and count(parameter)=0]"
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? LL {
			[Register ("getLL", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetLLHandler")]
			get {
				const string __id = "getLL.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching, for getParent.
		/// </summary>
		static Delegate? cb_getParent;
#pragma warning disable 0169
		static Delegate GetGetParentHandler ()
		{
			cb_getParent ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetParent);
			return cb_getParent;
		}

		static IntPtr n_GetParent (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same path as n_GetHH, returning Parent.
			return JNIEnv.ToLocalJniHandle (__this.Parent);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='getParent' and count(parameter)=0]"
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? Parent {
			[Register ("getParent", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetGetParentHandler")]
			get {
				const string __id = "getParent.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
				// Virtual call to getParent; a null Java result gives null.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lazy caching, for getVerWFilter.
		/// </summary>
		static Delegate? cb_getVerWFilter;
#pragma warning disable 0169
		static Delegate GetGetVerWFilterHandler ()
		{
			cb_getVerWFilter ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetVerWFilter);
			return cb_getVerWFilter;
		}

		static IntPtr n_GetVerWFilter (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same path as n_GetHorWFilter, returning the vertical filter.
			return JNIEnv.ToLocalJniHandle (__this.VerWFilter);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='getVerWFilter' and count(parameter)=0]"
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? VerWFilter {
			[Register ("getVerWFilter", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;", "GetGetVerWFilterHandler")]
			get {
				const string __id = "getVerWFilter.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Caches the callback for split. Its marshal type takes two extra object references and
		/// returns one.
		/// </summary>
		static Delegate? cb_split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_;
#pragma warning disable 0169
		static Delegate GetSplit_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Handler ()
		{
			cb_split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_ ??= JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_);
			return cb_split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_;
		}

		/// <summary>
		/// Called when Java invokes split on an object backed by a managed subclass. It wraps the
		/// receiver and both filters, runs the managed Split, and returns the result as a new local
		/// reference.
		/// </summary>
		static IntPtr n_Split_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_ (IntPtr jnienv, IntPtr native__this, IntPtr native_hfilter, IntPtr native_vfilter)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The filter references belong to the Java caller, so DoNotTransfer leaves them in its
			// hands. The ! only silences the nullable warning and adds no check.
			var hfilter = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (native_hfilter, JniHandleOwnership.DoNotTransfer)!;
			var vfilter = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter> (native_vfilter, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? __ret = __this.Split (hfilter, vfilter);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/class[@name='SubbandSyn']/method[@name='split' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.WaveletFilter'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.WaveletFilter']]"
		[Register ("split", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;", "GetSplit_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_WaveletFilter_Handler")]
		protected override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? Split (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? hfilter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter? vfilter)
		{
			// Two WaveletFilter references in and one Subband out; the id must match the Java
			// signature.
			const string __id = "split.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/WaveletFilter;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;";
			try {

				var __args = stackalloc JniArgumentValue [2];
				// A null filter is passed as a null Java reference. Otherwise the cast to
				// Java.Lang.Object supplies the handle, and it throws if the filter is not such a
				// wrapper.
				__args [0] = new JniArgumentValue (hfilter == null ? IntPtr.Zero : ((global::Java.Lang.Object) hfilter).Handle);
				__args [1] = new JniArgumentValue (vfilter == null ? IntPtr.Zero : ((global::Java.Lang.Object) vfilter).Handle);
				// Virtual dispatch, so a Java override of split runs.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both filter wrappers alive until the Java call has returned, so the
				// handles placed in the argument buffer stay valid.
				GC.KeepAlive (hfilter);
				GC.KeepAlive (vfilter);
			}
		}

	}
}
