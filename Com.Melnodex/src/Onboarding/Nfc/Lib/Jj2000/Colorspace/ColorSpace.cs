/*
 * Exposes a Java color-space class and its three nested classes to C# through JNI. Calls from C#
 * go through the per-class `_members` table, which finds each Java member by a name-and-signature
 * string and invokes it. Calls from Java into a managed subclass come back through the static `n_`
 * methods. Each `n_` method is reached by a cached delegate from the `Get…Handler` method named in
 * a `Register` attribute. Object results cross as local references that the receiver takes over,
 * and managed arguments are kept alive until each call returns. Java static and instance fields
 * are read and written through the same tables, and each nested class carries its own table for
 * its own Java class.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']"
	[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace", DoNotGenerateAcw = true)]
	public class ColorSpace : global::Java.Lang.Object
	{

		/// <summary>
		/// Cached Java-to-managed delegate for `getColorSpecificationBoxes`; it stays null until
		/// the handler is first requested, and that one delegate is reused afterwards.
		/// </summary>
		static Delegate? cb_getColorSpecificationBoxes;

#pragma warning disable 0169
		/// <summary>
		/// Named in the `Register` attribute of `ColorSpecificationBoxes`, so the runtime can route
		/// a Java call of `getColorSpecificationBoxes` on a managed subclass to
		/// `n_GetColorSpecificationBoxes`; the null check makes the delegate lazy.
		/// </summary>
		static Delegate GetGetColorSpecificationBoxesHandler ()
		{
			if (cb_getColorSpecificationBoxes == null)
				cb_getColorSpecificationBoxes = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetColorSpecificationBoxes);
			return cb_getColorSpecificationBoxes;
		}

		/// <summary>
		/// Entry point from Java: finds the managed peer for the Java `this`, reads the virtual
		/// property so a managed override runs, and turns the managed list into a new local JNI
		/// handle for Java to receive.
		/// </summary>
		static IntPtr n_GetColorSpecificationBoxes (IntPtr jnienv, IntPtr native__this)
		{
			// `DoNotTransfer` because the incoming reference belongs to the JNI caller; the peer
			// lookup must not delete it.
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JavaList.ToLocalJniHandle (__this.ColorSpecificationBoxes);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `isPalettized`, filled on first request like the others in
		/// this class.
		/// </summary>
		static Delegate? cb_isPalettized;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `IsPalettized` property's `Register` attribute; it builds the
		/// delegate once and then returns the same instance.
		/// </summary>
		static Delegate GetIsPalettizedHandler ()
		{
			if (cb_isPalettized == null)
				cb_isPalettized = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsPalettized);
			return cb_isPalettized;
		}

		/// <summary>
		/// A boolean result needs no handle conversion, so the managed property value goes back to
		/// Java as is.
		/// </summary>
		static bool n_IsPalettized (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsPalettized;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `getMethod`.
		/// </summary>
		static Delegate? cb_getMethod;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Method` property's `Register` attribute; the delegate type
		/// `_JniMarshal_PP_L` matches a call with no arguments that returns an object reference.
		/// </summary>
		static Delegate GetGetMethodHandler ()
		{
			if (cb_getMethod == null)
				cb_getMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetMethod);
			return cb_getMethod;
		}

		/// <summary>
		/// Converts the managed `MethodEnum` result into a new local reference, which the JNI
		/// caller then owns.
		/// </summary>
		static IntPtr n_GetMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Method);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `getPaletteBox`.
		/// </summary>
		static Delegate? cb_getPaletteBox;
#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `PaletteBox` property's `Register` attribute; it is created once
		/// and reused.
		/// </summary>
		static Delegate GetGetPaletteBoxHandler ()
		{
			if (cb_getPaletteBox == null)
				cb_getPaletteBox = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPaletteBox);
			return cb_getPaletteBox;
		}

		/// <summary>
		/// Reads the possibly overridden `PaletteBox` property and hands Java a new local reference
		/// to the wrapped object.
		/// </summary>
		static IntPtr n_GetPaletteBox (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.PaletteBox);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `getPaletteChannels`.
		/// </summary>
		static Delegate? cb_getPaletteChannels;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `PaletteChannels` property's `Register` attribute;
		/// `_JniMarshal_PP_I` fits a call with no arguments that returns an int.
		/// </summary>
		static Delegate GetGetPaletteChannelsHandler ()
		{
			if (cb_getPaletteChannels == null)
				cb_getPaletteChannels = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPaletteChannels);
			return cb_getPaletteChannels;
		}

		/// <summary>
		/// The int result crosses JNI by value, so no reference handling is needed.
		/// </summary>
		static int n_GetPaletteChannels (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.PaletteChannels;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `debugging`.
		/// </summary>
		static Delegate? cb_debugging;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by the `Debugging` method's `Register` attribute; it is built on first
		/// request.
		/// </summary>
		static Delegate GetDebuggingHandler ()
		{
			if (cb_debugging == null)
				cb_debugging = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_Debugging);
			return cb_debugging;
		}

		/// <summary>
		/// Calls the virtual `Debugging` so a managed subclass's answer reaches Java.
		/// </summary>
		static bool n_Debugging (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Debugging ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Lookup table for the Java class `ColorSpace`; every member access in the outer class
		/// resolves its JNI IDs through it. The nested classes declare their own tables and must
		/// not use this one.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace));

		/// <summary>
		/// Raw handle of the Java class object, for code inside the assembly that needs the class
		/// reference itself.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's table makes base-class machinery resolve members against the Java
		/// `ColorSpace` class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base class compares this class handle with the runtime type to tell a plain
		/// `ColorSpace` wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type paired with `ThresholdClass`; a managed subclass keeps these values and
		/// so is seen as derived.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; `transfer` says whether this wrapper takes over the given
		/// reference or leaves it with the caller.
		/// </summary>
		protected ColorSpace (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/constructor[@name='ColorSpace' and count(parameter)=3]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V", "")]
		public unsafe ColorSpace (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.IO.IRandomAccessIO? @in, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder? hd, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList? pl) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle here means the Java object already exists and this peer is being
			// attached to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// JNI signature of the three-argument Java constructor; it must match the Java
			// declaration exactly for the lookup to succeed.
			const string __id = "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/io/RandomAccessIO;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;)V";
			try {
				// The argument block lives on the stack only for this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				// Interface-typed arguments are cast to `Java.Lang.Object` to reach their handle;
				// null becomes a zero reference, which Java receives as null.
				__args [0] = new JniArgumentValue ((@in == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @in).Handle);
				__args [1] = new JniArgumentValue ((hd == null) ? IntPtr.Zero : hd.Handle);
				__args [2] = new JniArgumentValue ((pl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) pl).Handle);
				// Creation is split in two steps: the start call produces a Java object for the
				// runtime type, `SetHandle` binds it to this peer, and the finish call completes
				// construction with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Takes ownership of the new local reference, so this wrapper is the one that
				// releases it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the argument wrappers, and so their Java objects, from being collected
				// while their raw handles are still in use by the JNI calls above.
				GC.KeepAlive (@in);
				GC.KeepAlive (hd);
				GC.KeepAlive (pl);
			}
		}

		/// <summary>
		/// Cached callback delegate for `getChannelDefinition(int)`.
		/// </summary>
		static Delegate? cb_getChannelDefinition_I;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by `GetChannelDefinition`'s `Register` attribute; `_JniMarshal_PPI_I`
		/// takes one int and returns an int.
		/// </summary>
		static Delegate GetGetChannelDefinition_IHandler ()
		{
			if (cb_getChannelDefinition_I == null)
				cb_getChannelDefinition_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetChannelDefinition_I);
			return cb_getChannelDefinition_I;
		}

		/// <summary>
		/// Passes the channel index `c` from Java to the virtual managed method unchanged and
		/// returns its int result.
		/// </summary>
		static int n_GetChannelDefinition_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetChannelDefinition (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `getColorSpace`.
		/// </summary>
		static Delegate? cb_getColorSpace;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by `GetColorSpace`'s `Register` attribute; it is created once.
		/// </summary>
		static Delegate GetGetColorSpaceHandler ()
		{
			if (cb_getColorSpace == null)
				cb_getColorSpace = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetColorSpace);
			return cb_getColorSpace;
		}

		/// <summary>
		/// Wraps the managed `CSEnum` result as a new local reference for Java.
		/// </summary>
		static IntPtr n_GetColorSpace (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.GetColorSpace ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `getICCProfile`.
		/// </summary>
		static Delegate? cb_getICCProfile;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by `GetICCProfile`'s `Register` attribute; `_JniMarshal_PP_L` fits because
		/// a Java `byte[]` is an object reference.
		/// </summary>
		static Delegate GetGetICCProfileHandler ()
		{
			if (cb_getICCProfile == null)
				cb_getICCProfile = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetICCProfile);
			return cb_getICCProfile;
		}

		/// <summary>
		/// Builds a Java `byte[]` from the managed array returned by the virtual method.
		/// </summary>
		static IntPtr n_GetICCProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return global::Android.Runtime.JNIEnv.NewArray (__this.GetICCProfile ());
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `getPaletteChannelBits(int)`.
		/// </summary>
		static Delegate? cb_getPaletteChannelBits_I;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by `GetPaletteChannelBits`'s `Register` attribute; it takes one int and
		/// returns an int.
		/// </summary>
		static Delegate GetGetPaletteChannelBits_IHandler ()
		{
			if (cb_getPaletteChannelBits_I == null)
				cb_getPaletteChannelBits_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetPaletteChannelBits_I);
			return cb_getPaletteChannelBits_I;
		}

		/// <summary>
		/// Forwards the channel number from Java to the managed override and returns its int
		/// result.
		/// </summary>
		static int n_GetPaletteChannelBits_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPaletteChannelBits (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `getPalettizedSample(int,int)`.
		/// </summary>
		static Delegate? cb_getPalettizedSample_II;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by `GetPalettizedSample`'s `Register` attribute; `_JniMarshal_PPII_I`
		/// takes two ints and returns an int.
		/// </summary>
		static Delegate GetGetPalettizedSample_IIHandler ()
		{
			if (cb_getPalettizedSample_II == null)
				cb_getPalettizedSample_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetPalettizedSample_II);
			return cb_getPalettizedSample_II;
		}

		/// <summary>
		/// Keeps the Java argument order, channel first and then index, when calling the managed
		/// method.
		/// </summary>
		static int n_GetPalettizedSample_II (IntPtr jnienv, IntPtr native__this, int channel, int index)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetPalettizedSample (channel, index);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached callback delegate for `isOutputSigned(int)`.
		/// </summary>
		static Delegate? cb_isOutputSigned_I;

#pragma warning disable 0169
		/// <summary>
		/// Handler named by `IsOutputSigned`'s `Register` attribute; it takes one int and returns a
		/// boolean.
		/// </summary>
		static Delegate GetIsOutputSigned_IHandler ()
		{
			if (cb_isOutputSigned_I == null)
				cb_isOutputSigned_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_Z) n_IsOutputSigned_I);
			return cb_isOutputSigned_I;
		}

		/// <summary>
		/// Forwards the channel number and returns the managed boolean to Java.
		/// </summary>
		static bool n_IsOutputSigned_I (IntPtr jnienv, IntPtr native__this, int channel)
		{
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOutputSigned (channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls Java again and wraps the returned `java.util.List`; nothing is cached on
		/// the managed side.
		/// </summary>
		public virtual unsafe global::System.Collections.IList ColorSpecificationBoxes {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='getColorSpecificationBoxes' and count(parameter)=0]"
			[Register ("getColorSpecificationBoxes", "()Ljava/util/List;", "GetGetColorSpecificationBoxesHandler")]
			get {
				// `TransferLocalRef` hands the returned local reference to the list wrapper, which
				// becomes responsible for releasing it.
				return global::Android.Runtime.JavaList.FromJniHandle (_members.InstanceMethods.InvokeVirtualObjectMethod ("getColorSpecificationBoxes.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Read-only; every access is a virtual Java call, so a Java subclass's `isPalettized` is
		/// honoured.
		/// </summary>
		public virtual unsafe bool IsPalettized {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='isPalettized' and count(parameter)=0]"
			[Register ("isPalettized", "()Z", "GetIsPalettizedHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("isPalettized.()Z", this, null);
			}
		}

		/// <summary>
		/// Every access calls `getMethod` in Java and wraps the returned `MethodEnum`.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum Method {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='getMethod' and count(parameter)=0]"
			[Register ("getMethod", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum;", "GetGetMethodHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getMethod.()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Every access calls `getPaletteBox` in Java and wraps the result in the managed
		/// `PaletteBox` type.
		/// </summary>
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.PaletteBox PaletteBox {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='getPaletteBox' and count(parameter)=0]"
			[Register ("getPaletteBox", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/PaletteBox;", "GetGetPaletteBoxHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.Boxes.PaletteBox> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPaletteBox.()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/boxes/PaletteBox;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Every access calls `getPaletteChannels` in Java and returns its int result directly.
		/// </summary>
		public virtual unsafe int PaletteChannels {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='getPaletteChannels' and count(parameter)=0]"
			[Register ("getPaletteChannels", "()I", "GetGetPaletteChannelsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getPaletteChannels.()I", this, null);
			}
		}

		/// <summary>
		/// A method rather than a property; it returns Java's `debugging()` result through a
		/// virtual call.
		/// </summary>
		[Register ("debugging", "()Z", "GetDebuggingHandler")]
		public virtual unsafe bool Debugging ()
		{
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("debugging.()Z", this, null);
		}

		/// <summary>
		/// Registered with an empty handler name, so Java never calls back into a managed override
		/// of this method.
		/// </summary>
		[Register ("getBoxes", "()V", "")]
		protected unsafe void GetBoxes ()
		{
			const string __id = "getBoxes.()V";
			// Nonvirtual call: it always runs the `getBoxes` declared on the Java `ColorSpace`,
			// even when the object is a Java subclass.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='ENUMERATED']"
		[Register ("ENUMERATED")]
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum Enumerated {
			// Reads the Java static field anew on each access and wraps the object it holds.
			get {
				const string __id = "ENUMERATED.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='eol']"
		[Register ("eol")]
		public static string Eol {
			// Reads the static string field and converts it to a managed string;
			// `TransferLocalRef` lets the conversion release the local reference.
			get {
				const string __id = "eol.Ljava/lang/String;";
				return global::Android.Runtime.JNIEnv.GetString (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='GreyScale']"
		[Register ("GreyScale")]
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum GreyScale {
			// Static `CSEnum` field, read from Java on each access.
			get {
				const string __id = "GreyScale.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='hd']"
		[Register ("hd")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder Hd {
			// Reads the Java instance field `hd` of this object, not a managed copy, so changes
			// made on the Java side are seen.
			get {
				const string __id = "hd.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.HeaderDecoder> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Makes a temporary local reference to `value`, stores it into the Java field, then
			// deletes the temporary; the field keeps its own reference, so the deletion only frees
			// local-reference table space.
			set {
				const string __id = "hd.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/HeaderDecoder;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='ICC_PROFILED']"
		[Register ("ICC_PROFILED")]
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum IccProfiled {
			// Static `MethodEnum` field, read from Java on each access.
			get {
				const string __id = "ICC_PROFILED.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='Illegal']"
		[Register ("Illegal")]
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum Illegal {
			// Static `CSEnum` field, read from Java on each access.
			get {
				const string __id = "Illegal.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='pl']"
		[Register ("pl")]
		public global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList Pl {
			// Reads the Java instance field `pl` directly, so it reflects whatever the Java object
			// currently holds.
			get {
				const string __id = "pl.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
			// Same store pattern as the `Hd` setter: temporary local reference, field write, and a
			// deletion in `finally` even if the write throws.
			set {
				const string __id = "pl.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;";
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='sRGB']"
		[Register ("sRGB")]
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum SRGB {
			// Static `CSEnum` field, read from Java on each access.
			get {
				const string __id = "sRGB.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='sYCC']"
		[Register ("sYCC")]
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum SYCC {
			// Static `CSEnum` field, read from Java on each access.
			get {
				const string __id = "sYCC.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/field[@name='Unknown']"
		[Register ("Unknown")]
		public static global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum Unknown {
			// Static `CSEnum` field, read from Java on each access.
			get {
				const string __id = "Unknown.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;";
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum> (_members.StaticFields.GetObjectValue (__id).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Virtual Java call with one int argument; any checking of `c` happens on the Java side.
		/// </summary>
		[Register ("getChannelDefinition", "(I)I", "GetGetChannelDefinition_IHandler")]
		public virtual unsafe int GetChannelDefinition (int c)
		{
			const string __id = "getChannelDefinition.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='getColorSpace' and count(parameter)=0]"
		[Register ("getColorSpace", "()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;", "GetGetColorSpaceHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum? GetColorSpace ()
		{
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getColorSpace.()Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='getICCProfile' and count(parameter)=0]"
		[Register ("getICCProfile", "()[B", "GetGetICCProfileHandler")]
		public virtual unsafe byte[]? GetICCProfile ()
		{
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod ("getICCProfile.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Virtual Java call; the channel number is passed by value.
		/// </summary>
		[Register ("getPaletteChannelBits", "(I)I", "GetGetPaletteChannelBits_IHandler")]
		public virtual unsafe int GetPaletteChannelBits (int c)
		{
			const string __id = "getPaletteChannelBits.(I)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// The two ints are packed in Java parameter order, channel first and then index.
		/// </summary>
		[Register ("getPalettizedSample", "(II)I", "GetGetPalettizedSample_IIHandler")]
		public virtual unsafe int GetPalettizedSample (int channel, int index)
		{
			const string __id = "getPalettizedSample.(II)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (channel);
			__args [1] = new JniArgumentValue (index);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		}

		/// <summary>
		/// Static Java call; both managed strings become new Java local references before the call.
		/// </summary>
		[Register ("indent", "(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;", "")]
		public static unsafe string? Indent (string? ident, string? instr)
		{
			const string __id = "indent.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_ident = JNIEnv.NewString (ident);
			IntPtr native_instr = JNIEnv.NewString (instr);
			// The `finally` deletes both temporary strings even if the Java call throws; the
			// result reference is handed to `GetString`, which releases it.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ident);
				__args [1] = new JniArgumentValue (native_instr);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_ident);
				JNIEnv.DeleteLocalRef (native_instr);
			}
		}

		/// <summary>
		/// Overload for a `StringBuffer`: only `ident` needs a temporary Java string, because
		/// `instr` is already a Java object and is passed by its handle.
		/// </summary>
		[Register ("indent", "(Ljava/lang/String;Ljava/lang/StringBuffer;)Ljava/lang/String;", "")]
		public static unsafe string? Indent (string? ident, global::Java.Lang.StringBuffer? instr)
		{
			const string __id = "indent.(Ljava/lang/String;Ljava/lang/StringBuffer;)Ljava/lang/String;";
			IntPtr native_ident = JNIEnv.NewString (ident);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ident);
				__args [1] = new JniArgumentValue (instr);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_ident);
				// Keeps the `StringBuffer` wrapper alive until the static call has finished with
				// its handle.
				GC.KeepAlive (instr);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace']/method[@name='isOutputSigned' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("isOutputSigned", "(I)Z", "GetIsOutputSigned_IHandler")]
		public virtual unsafe bool IsOutputSigned (int channel)
		{
			const string __id = "isOutputSigned.(I)Z";

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (channel);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Wrapper for the Java nested class that holds one string `value`; `CSEnum` and
		/// `MethodEnum` derive from it, and the outer class's static fields hand out instances of
		/// those.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$Enumeration", DoNotGenerateAcw=true)]
		public class Enumeration : Java.Lang.Object
		{
			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace.Enumeration']/field[@name='value']"
			[Register ("value")]
			public string? Value {
				// The field is resolved against this class's table, which also serves `CSEnum` and
				// `MethodEnum` instances because they inherit the Java field.
				get {
					const string __id = "value.Ljava/lang/String;";
					return JNIEnv.GetString (_members.InstanceFields.GetObjectValue (__id, this).Handle, JniHandleOwnership.TransferLocalRef);
				}
				// Converts the managed string to a new Java string, stores it, and deletes the
				// temporary reference afterwards.
				set {
					const string __id = "value.Ljava/lang/String;";
					IntPtr native_value = JNIEnv.NewString (value);
					try {
						_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}
			/// <summary>
			/// `new` hides the inherited member so this nested class reports its own Java class
			/// handle.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Separate table bound to the nested Java class, so member lookups here do not go
			/// through the outer class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$Enumeration", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.Enumeration));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java object under the given ownership rule.
			/// </summary>
			protected Enumeration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace.Enumeration']/constructor[@name='ColorSpace.Enumeration' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe Enumeration (string? value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// A nonzero handle here means the peer is already bound to a Java object, so
				// construction stops.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Same two-step creation as the outer constructor, here with a single
					// temporary Java string argument that the `finally` deletes.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

		}

		/// <summary>
		/// Wrapper for the Java nested class used for the colour-space static fields and
		/// `GetColorSpace`; it adds no members of its own beyond its own class binding.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum", DoNotGenerateAcw=true)]
		public class CSEnum : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.Enumeration {
			/// <summary>
			/// Hides the base `class_ref` so it returns the `CSEnum` Java class rather than
			/// `Enumeration`.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Its own lookup table, needed so constructor lookups target the `CSEnum` Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$CSEnum", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.CSEnum));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected CSEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace.CSEnum']/constructor[@name='ColorSpace.CSEnum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe CSEnum (string? value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java creation when the peer is already bound.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Creates the Java object for the runtime type, binds it to this peer, then
					// completes construction.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

		}

		/// <summary>
		/// Wrapper for the Java nested class returned by `Method` and by the `Enumerated` and
		/// `IccProfiled` static fields.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum", DoNotGenerateAcw=true)]
		public class MethodEnum : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.Enumeration {
			/// <summary>
			/// Hides the base `class_ref` so it returns the `MethodEnum` Java class.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Its own lookup table, needed so constructor lookups target the `MethodEnum` Java
			/// class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace$MethodEnum", typeof (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace.MethodEnum));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			protected MethodEnum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpace.MethodEnum']/constructor[@name='ColorSpace.MethodEnum' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register (".ctor", "(Ljava/lang/String;)V", "")]
			public unsafe MethodEnum (string? value) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips Java creation when the peer is already bound.
				if (Handle != IntPtr.Zero)
					return;

				const string __id = "(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Same two-step creation; the temporary string reference is deleted in
					// `finally` whether or not construction succeeds.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}

		}
	}
}
