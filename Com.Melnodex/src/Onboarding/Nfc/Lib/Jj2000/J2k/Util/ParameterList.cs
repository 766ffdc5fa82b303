/*
 * Lets C# code use a Java ParameterList object, which is a java.util.Properties. Each constructor,
 * property and method turns its arguments into JNI values and calls the matching Java member
 * through the shared _members table. It then turns the result back into a managed value. Calls
 * from Java into C# go through the static n_ methods named by the handler string in each Register
 * attribute. Those methods find the managed object for the Java `this` and call the virtual C#
 * member, so an override in a C# subclass is the code that runs. String and char arrays are copied
 * across before each call and copied back after it.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList", DoNotGenerateAcw=true)]
	public class ParameterList : global::Java.Util.Properties {
		/// <summary>
		/// One shared lookup table of JNI class and member ids for the Java class. Every
		/// constructor and method below goes through it, keyed by "name.signature" strings that
		/// must match the Java declarations exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList", typeof (ParameterList));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same peer type that _members resolves.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the runtime this class's own member table, so inherited Properties members don't
		/// look up ids in the wrong class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The runtime uses this class handle and ThresholdType below to decide how to dispatch
		/// calls on subclasses. Both must come from the same _members so they describe the same
		/// type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type paired with ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. Java.Lang.Object.GetObject uses it when a
		/// ParameterList comes back from Java; transfer says whether this wrapper now owns the
		/// reference.
		/// </summary>
		protected ParameterList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/constructor[@name='ParameterList' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ParameterList () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the object was made by wrapping an existing Java
			// reference. In that case no second Java object must be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creating the instance has three steps: allocate the Java object, bind its handle
				// to this wrapper, then run the Java constructor. Binding before the constructor
				// lets Java calls made during construction find this managed object.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// TransferLocalRef hands the local reference over to this wrapper, which keeps it
				// from here on; the caller must not delete it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/constructor[@name='ParameterList' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util.ParameterList']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe ParameterList (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList def) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same early return as the parameterless constructor, for wrapped instances.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null def reaches Java as a null reference, not as an exception here.
				__args [0] = new JniArgumentValue (def == null ? IntPtr.Zero : def.Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", this, __args);
			} finally {
				// Keeps def's managed wrapper alive until the Java constructor has returned, since
				// only its raw handle was passed.
				global::System.GC.KeepAlive (def);
			}
		}

		/// <summary>
		/// Cached delegate, created on the first request and reused after that.
		/// </summary>
		static Delegate cb_getDefaultParameterList;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third argument of the Register attribute on
		/// DefaultParameterList. It supplies the native entry Java calls when a C# subclass
		/// overrides the property.
		/// </summary>
		static Delegate GetGetDefaultParameterListHandler ()
		{
			if (cb_getDefaultParameterList == null)
				cb_getDefaultParameterList = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetDefaultParameterList);
			return cb_getDefaultParameterList;
		}

		/// <summary>
		/// Entry from Java: DoNotTransfer only borrows the native `this`, then the C# property is
		/// read, so any override runs.
		/// </summary>
		static IntPtr n_GetDefaultParameterList (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java expects a local reference as the return value, so the managed result is
			// converted to a fresh one.
			return JNIEnv.ToLocalJniHandle (__this.DefaultParameterList);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='getDefaultParameterList' and count(parameter)=0]"
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList DefaultParameterList {
			// Binds the getter to Java's getDefaultParameterList and to the handler above.
			[Register ("getDefaultParameterList", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;", "GetGetDefaultParameterListHandler")]
			get {
				const string __id = "getDefaultParameterList.()Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;";
				// Virtual call, so a Java subclass override of getDefaultParameterList is used.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef consumes the returned local reference. GetObject reuses or
				// creates the matching managed wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the CheckList(char, string[]) overload.
		/// </summary>
		static Delegate cb_checkList_CarrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckList_CarrayLjava_lang_String_Handler ()
		{
			if (cb_checkList_CarrayLjava_lang_String_ == null)
				cb_checkList_CarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPCL_V) n_CheckList_CarrayLjava_lang_String_);
			return cb_checkList_CarrayLjava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for CheckList(char, string[]). The Java array is copied into a managed
		/// array, the C# method runs, and then the array is copied back.
		/// </summary>
		static void n_CheckList_CarrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, char prfx, IntPtr native_plist)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] plist = (string[]) JNIEnv.GetArray (native_plist, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.CheckList (prfx, plist);
			// Copying back lets the Java caller see any entries the C# override changed in plist.
			if (plist != null)
				JNIEnv.CopyArray (plist, native_plist);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='checkList' and count(parameter)=2 and parameter[1][@type='char'] and parameter[2][@type='java.lang.String[]']]"
		[Register ("checkList", "(C[Ljava/lang/String;)V", "GetCheckList_CarrayLjava_lang_String_Handler")]
		public virtual unsafe void CheckList (char prfx, string[] plist)
		{
			const string __id = "checkList.(C[Ljava/lang/String;)V";
			// Builds a new Java String[] holding plist's elements.
			IntPtr native_plist = JNIEnv.NewArray (plist);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (prfx);
				__args [1] = new JniArgumentValue (native_plist);
				// The char is passed by value as a JNI char.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Copies the Java array back into plist, so changes made on the Java side are
				// visible to the C# caller, then frees the local reference. Both steps are skipped
				// when plist is null.
				if (plist != null) {
					JNIEnv.CopyArray (native_plist, plist);
					JNIEnv.DeleteLocalRef (native_plist);
				}
				// Keeps plist alive until the native array work is done.
				global::System.GC.KeepAlive (plist);
			}
		}

		static Delegate cb_checkList_arrayCarrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetCheckList_arrayCarrayLjava_lang_String_Handler ()
		{
			if (cb_checkList_arrayCarrayLjava_lang_String_ == null)
				cb_checkList_arrayCarrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_CheckList_arrayCarrayLjava_lang_String_);
			return cb_checkList_arrayCarrayLjava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for the overload taking a char[] and a string[]. Both arrays are
		/// converted on their own and each is copied back only if it is non-null.
		/// </summary>
		static void n_CheckList_arrayCarrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_prfxs, IntPtr native_plist)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			char[] prfxs = (char[]) JNIEnv.GetArray (native_prfxs, JniHandleOwnership.DoNotTransfer, typeof (char));
			string[] plist = (string[]) JNIEnv.GetArray (native_plist, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.CheckList (prfxs, plist);
			if (prfxs != null)
				JNIEnv.CopyArray (prfxs, native_prfxs);
			if (plist != null)
				JNIEnv.CopyArray (plist, native_plist);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='checkList' and count(parameter)=2 and parameter[1][@type='char[]'] and parameter[2][@type='java.lang.String[]']]"
		[Register ("checkList", "([C[Ljava/lang/String;)V", "GetCheckList_arrayCarrayLjava_lang_String_Handler")]
		public virtual unsafe void CheckList (char[] prfxs, string[] plist)
		{
			const string __id = "checkList.([C[Ljava/lang/String;)V";
			// Each array becomes its own Java array; both are passed to the same call.
			IntPtr native_prfxs = JNIEnv.NewArray (prfxs);
			IntPtr native_plist = JNIEnv.NewArray (plist);
			try {
				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_prfxs);
				__args [1] = new JniArgumentValue (native_plist);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Each non-null array is copied back and its local reference deleted. A null input
				// gets neither step.
				if (prfxs != null) {
					JNIEnv.CopyArray (native_prfxs, prfxs);
					JNIEnv.DeleteLocalRef (native_prfxs);
				}
				if (plist != null) {
					JNIEnv.CopyArray (native_plist, plist);
					JNIEnv.DeleteLocalRef (native_plist);
				}
				// Both managed arrays stay alive until the native work in this block is finished.
				global::System.GC.KeepAlive (prfxs);
				global::System.GC.KeepAlive (plist);
			}
		}

		/// <summary>
		/// Cached delegate for the GetBooleanParameter entry point.
		/// </summary>
		static Delegate cb_getBooleanParameter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetBooleanParameter_Ljava_lang_String_Handler ()
		{
			if (cb_getBooleanParameter_Ljava_lang_String_ == null)
				cb_getBooleanParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_GetBooleanParameter_Ljava_lang_String_);
			return cb_getBooleanParameter_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for getBooleanParameter. The name is borrowed as a C# string and the C#
		/// method's result goes back as a JNI boolean.
		/// </summary>
		static bool n_GetBooleanParameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pname)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pname = JNIEnv.GetString (native_pname, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.GetBooleanParameter (pname);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='getBooleanParameter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getBooleanParameter", "(Ljava/lang/String;)Z", "GetGetBooleanParameter_Ljava_lang_String_Handler")]
		public virtual unsafe bool GetBooleanParameter (string pname)
		{
			const string __id = "getBooleanParameter.(Ljava/lang/String;)Z";
			// NewString makes a local reference to a Java copy of pname. The finally block deletes
			// it whether the call returns or throws.
			IntPtr native_pname = JNIEnv.NewString (pname);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pname);
				// The Java method's boolean result is returned without change.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_pname);
			}
		}

		/// <summary>
		/// Cached delegate for the GetFloatParameter entry point.
		/// </summary>
		static Delegate cb_getFloatParameter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetFloatParameter_Ljava_lang_String_Handler ()
		{
			if (cb_getFloatParameter_Ljava_lang_String_ == null)
				cb_getFloatParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_F) n_GetFloatParameter_Ljava_lang_String_);
			return cb_getFloatParameter_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for getFloatParameter, built like the boolean entry point above.
		/// </summary>
		static float n_GetFloatParameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pname)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pname = JNIEnv.GetString (native_pname, JniHandleOwnership.DoNotTransfer);
			float __ret = __this.GetFloatParameter (pname);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='getFloatParameter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getFloatParameter", "(Ljava/lang/String;)F", "GetGetFloatParameter_Ljava_lang_String_Handler")]
		public virtual unsafe float GetFloatParameter (string pname)
		{
			// Same pattern as GetBooleanParameter, with a different Java method and return type.
			const string __id = "getFloatParameter.(Ljava/lang/String;)F";
			IntPtr native_pname = JNIEnv.NewString (pname);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pname);
				// InvokeVirtualSingleMethod is used because Java float is a 32-bit single.
				var __rm = _members.InstanceMethods.InvokeVirtualSingleMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_pname);
			}
		}

		/// <summary>
		/// Cached delegate for the GetIntParameter entry point.
		/// </summary>
		static Delegate cb_getIntParameter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetIntParameter_Ljava_lang_String_Handler ()
		{
			if (cb_getIntParameter_Ljava_lang_String_ == null)
				cb_getIntParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_I) n_GetIntParameter_Ljava_lang_String_);
			return cb_getIntParameter_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for getIntParameter; the C# result goes back as a JNI int.
		/// </summary>
		static int n_GetIntParameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pname)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pname = JNIEnv.GetString (native_pname, JniHandleOwnership.DoNotTransfer);
			int __ret = __this.GetIntParameter (pname);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='getIntParameter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getIntParameter", "(Ljava/lang/String;)I", "GetGetIntParameter_Ljava_lang_String_Handler")]
		public virtual unsafe int GetIntParameter (string pname)
		{
			const string __id = "getIntParameter.(Ljava/lang/String;)I";
			IntPtr native_pname = JNIEnv.NewString (pname);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pname);
				// Java int maps to a 32-bit Int32.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_pname);
			}
		}

		/// <summary>
		/// Cached delegate for the GetParameter entry point.
		/// </summary>
		static Delegate cb_getParameter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetParameter_Ljava_lang_String_Handler ()
		{
			if (cb_getParameter_Ljava_lang_String_ == null)
				cb_getParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetParameter_Ljava_lang_String_);
			return cb_getParameter_Ljava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for getParameter, the only lookup here that returns an object.
		/// </summary>
		static IntPtr n_GetParameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_pname)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string pname = JNIEnv.GetString (native_pname, JniHandleOwnership.DoNotTransfer);
			// The C# result becomes a new Java string local reference, which is returned to the
			// Java caller.
			IntPtr __ret = JNIEnv.NewString (__this.GetParameter (pname));
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='getParameter' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getParameter", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetParameter_Ljava_lang_String_Handler")]
		public virtual unsafe string GetParameter (string pname)
		{
			// Unlike the typed getters, the result is an object reference that has to be turned
			// into a string.
			const string __id = "getParameter.(Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_pname = JNIEnv.NewString (pname);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pname);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// TransferLocalRef consumes the returned Java string's local reference while
				// building the managed string.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_pname);
			}
		}

		/// <summary>
		/// Cached delegate for the ParseArgs entry point.
		/// </summary>
		static Delegate cb_parseArgs_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetParseArgs_arrayLjava_lang_String_Handler ()
		{
			if (cb_parseArgs_arrayLjava_lang_String_ == null)
				cb_parseArgs_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ParseArgs_arrayLjava_lang_String_);
			return cb_parseArgs_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Entry from Java for parseArgs. argv goes through the same copy-in and copy-back steps as
		/// the CheckList entry points.
		/// </summary>
		static void n_ParseArgs_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_argv)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string[] argv = (string[]) JNIEnv.GetArray (native_argv, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.ParseArgs (argv);
			if (argv != null)
				JNIEnv.CopyArray (argv, native_argv);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='parseArgs' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
		[Register ("parseArgs", "([Ljava/lang/String;)V", "GetParseArgs_arrayLjava_lang_String_Handler")]
		public virtual unsafe void ParseArgs (string[] argv)
		{
			const string __id = "parseArgs.([Ljava/lang/String;)V";
			// argv is copied into a new Java String[] before the call.
			IntPtr native_argv = JNIEnv.NewArray (argv);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_argv);
				// The Java method returns nothing; results can only come back as changes to the
				// array or to this object.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Changes Java made to the array's entries are copied back into argv before the
				// local reference is freed.
				if (argv != null) {
					JNIEnv.CopyArray (native_argv, argv);
					JNIEnv.DeleteLocalRef (native_argv);
				}
				// Keeps argv alive until the native work is finished.
				global::System.GC.KeepAlive (argv);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.util']/class[@name='ParameterList']/method[@name='toNameArray' and count(parameter)=1 and parameter[1][@type='java.lang.String[][]']]"
		[Register ("toNameArray", "([[Ljava/lang/String;)[Ljava/lang/String;", "")]
		public static unsafe string[] ToNameArray (string[][] pinfo)
		{
			const string __id = "toNameArray.([[Ljava/lang/String;)[Ljava/lang/String;";
			// The jagged array becomes a Java String[][], an array of String[] arrays.
			IntPtr native_pinfo = JNIEnv.NewArray<string[]> (pinfo);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_pinfo);
				// A static call on the class through StaticMethods. The Register attribute names
				// no handler, so this method cannot be overridden from C#.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned Java String[] is converted to a managed array, and TransferLocalRef
				// releases its local reference.
				return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				if (pinfo != null) {
					// pinfo is copied back element by element, only when non-null, before its
					// local reference is deleted.
					JNIEnv.CopyArray<string[]> (native_pinfo, pinfo);
					JNIEnv.DeleteLocalRef (native_pinfo);
				}
				global::System.GC.KeepAlive (pinfo);
			}
		}

	}
}
