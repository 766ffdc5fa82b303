/*
 * Wraps five Java color space mapper classes for use from managed code through JNI.
 * ColorSpaceMapperInvoker is an internal concrete wrapper over the Java ColorSpaceMapper type.
 * EnumeratedColorSpaceMapper, PalettizedColorSpaceMapper, Resampler and SYccColorSpaceMapper share
 * one shape: a protected constructor that builds the Java object from a BlkImgDataSrc and a
 * ColorSpace, and a static CreateInstance that calls that same class's Java factory and wraps the
 * BlkImgDataSrc it returns. Each class keeps its own static _members table, so identical-looking
 * code reaches a different Java class. SYccColorSpaceMapper also exposes nine static float matrix
 * fields that read and write the Java statics directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper", DoNotGenerateAcw=true)]
	internal class ColorSpaceMapperInvoker : ColorSpaceMapper {
		/// <summary>
		/// Passes the handle and ownership mode to the base without any JNI call; this is the only
		/// constructor, so an invoker can only wrap a Java object that already exists.
		/// </summary>
		public ColorSpaceMapperInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Registered under the Java ColorSpaceMapper class name but paired with
		/// typeof(ColorSpaceMapperInvoker), so member lookups target the Java base class while the
		/// managed peer type is the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper", typeof (ColorSpaceMapperInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding JniPeerMembers makes calls declared on the base class resolve against
			// this table when the instance is an invoker.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Reports the invoker as the threshold type; ThresholdClass is not overridden in this
			// class, so the inherited value applies.
			get { return _members.ManagedPeerType; }
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='EnumeratedColorSpaceMapper']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/EnumeratedColorSpaceMapper", DoNotGenerateAcw=true)]
	public class EnumeratedColorSpaceMapper : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper {

		/// <summary>
		/// JNI handle of the Java EnumeratedColorSpaceMapper class, taken from _members; internal
		/// so other wrappers in this assembly can use it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Static table for the Java EnumeratedColorSpaceMapper class; CreateInstance below
		/// resolves its static method here, which is why it reaches this class's createInstance and
		/// not another mapper's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/EnumeratedColorSpaceMapper", typeof (EnumeratedColorSpaceMapper));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives inherited members this class's table so their ids are looked up on the right
			// Java class.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Together with ThresholdClass, marks this class as the point the runtime compares an
			// instance's actual type against when picking a dispatch path.
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Same handle value as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java object; protected, so apart from subclasses it is reached through
		/// reflection when the runtime builds a wrapper for a Java reference.
		/// </summary>
		protected EnumeratedColorSpaceMapper (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='EnumeratedColorSpaceMapper']/constructor[@name='EnumeratedColorSpaceMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe EnumeratedColorSpaceMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops here if a Java peer is already attached, so a second Java object is never
			// created for this instance.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// The argument buffer lives on the stack and is valid only for the two create
				// calls below.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null src becomes a Java null; a non-null src that is not a Java.Lang.Object
				// makes this cast throw InvalidCastException before any Java object exists.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				// csMap follows the same rule as src: null is passed as a Java null.
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// StartCreateInstance obtains the Java object for the runtime type from GetType(),
				// so a managed subclass gets its own Java counterpart rather than a plain
				// EnumeratedColorSpaceMapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", GetType (), __args);
				// SetHandle takes over the returned local reference; it runs before
				// FinishCreateInstance so Java code run by the constructor already finds this
				// managed instance.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes construction using the same signature and arguments; if it throws, the
				// finally block still runs.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// Keeps both managed wrappers reachable until the JNI calls have used their
				// handles; with only raw handles left, the collector could otherwise reclaim them
				// mid-call.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='EnumeratedColorSpaceMapper']/method[@name='createInstance' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// No Java instance is involved: the call goes to the static createInstance of the Java
			// EnumeratedColorSpaceMapper class.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null handling matches the constructor: null becomes a Java null, and a src not
				// backed by a Java object makes the cast throw.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// The id string joins the method name and its full JNI signature; the result is a
				// local reference owned by this call.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", __args);
				// GetObject consumes the local reference, and a zero handle yields null, hence the
				// nullable return. The wrapper is chosen from the Java object's actual class, so
				// it need not be an EnumeratedColorSpaceMapper.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Released only after GetObject has finished, so src and csMap stay alive for the
				// whole static call.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='PalettizedColorSpaceMapper']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/PalettizedColorSpaceMapper", DoNotGenerateAcw=true)]
	public class PalettizedColorSpaceMapper : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper {

		/// <summary>
		/// JNI handle of the Java PalettizedColorSpaceMapper class; the same value ThresholdClass
		/// returns below.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Keyed by the Java PalettizedColorSpaceMapper name; if that name did not match the Java
		/// class, every lookup made through this table would fail.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/PalettizedColorSpaceMapper", typeof (PalettizedColorSpaceMapper));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands this class's table to the base so inherited calls resolve against the Java
			// PalettizedColorSpaceMapper.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The managed type comes from the table, which was built with
			// typeof(PalettizedColorSpaceMapper).
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class handle compared against at dispatch time, paired with ThresholdType.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Takes an existing reference instead of creating a Java object; transfer decides whether
		/// this wrapper owns that reference.
		/// </summary>
		protected PalettizedColorSpaceMapper (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='PalettizedColorSpaceMapper']/constructor[@name='PalettizedColorSpaceMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe PalettizedColorSpaceMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The early return keeps an already attached peer instead of creating another Java
			// object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Two slots, one per Java constructor parameter, in the order of the signature
				// string.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// The signature must list BlkImgDataSrc then ColorSpace to match the order of
				// __args; a mismatch makes the constructor lookup fail.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", GetType (), __args);
				// Ownership of the new local reference moves into this instance here, before the
				// Java constructor finishes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// src and csMap stay reachable until the finally block, whether construction
				// succeeds or throws.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='PalettizedColorSpaceMapper']/method[@name='createInstance' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Static factory for the Java PalettizedColorSpaceMapper class; it does not construct
			// a managed PalettizedColorSpaceMapper itself.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// Resolved through this class's _members, so it calls the Java
				// PalettizedColorSpaceMapper.createInstance even though the code matches the other
				// mappers'.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", __args);
				// A null from Java comes back as null; otherwise the local reference is taken over
				// and wrapped as IBlkImgDataSrc.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both arguments alive until the wrapped result has been produced.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='Resampler']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/Resampler", DoNotGenerateAcw=true)]
	public class Resampler : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper {

		/// <summary>
		/// JNI class handle of the Java Resampler class.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Member table for the Java Resampler class, created once per managed type as a static
		/// readonly field.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/Resampler", typeof (Resampler));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Inherited JNI calls on a Resampler use this table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// The runtime compares an instance's managed type against this to tell a managed
			// subclass from Resampler itself.
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Handle of the Java Resampler class, used alongside ThresholdType.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Used when a Java Resampler reference is wrapped instead of created.
		/// </summary>
		protected Resampler (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='Resampler']/constructor[@name='Resampler' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe Resampler (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as in the other mappers: a set Handle means the Java object already
			// exists.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// The cast fails with InvalidCastException for an IBlkImgDataSrc that is not
				// backed by a Java object.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// Creates the Java side for GetType(), so a managed subclass of Resampler gets its
				// own Java type here.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java Resampler constructor with src and csMap after the handle has been
				// recorded.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// Without these calls, src or csMap could be collected while Java still reads
				// their handles.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='Resampler']/method[@name='createInstance' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Calls the Java static Resampler.createInstance and wraps what it returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// A static call, so no Handle of this class is needed or read.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", __args);
				// The returned object's managed type follows its Java class, and callers see it
				// only through IBlkImgDataSrc.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps both arguments alive for the whole static call.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/SYccColorSpaceMapper", DoNotGenerateAcw=true)]
	public class SYccColorSpaceMapper : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix00']"
		[Register ("Matrix00")]
		protected static float Matrix00 {
			// Each read is a JNI static field fetch using the id "Matrix00.F", where F is the JNI
			// code for float; the value is not cached on the managed side.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix00.F");
			}
			set {
				// Writes the Java static field, so the change is seen by every instance and by any
				// Java code reading Matrix00.
				_members.StaticFields.SetValue ("Matrix00.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix01']"
		[Register ("Matrix01")]
		protected static float Matrix01 {
			// Matrix01 reads its own Java static float; the ".F" suffix must match the Java field
			// type or the field lookup fails.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix01.F");
			}
			set {
				// Setting it changes state shared by all users of the Java class, not just one
				// mapper.
				_members.StaticFields.SetValue ("Matrix01.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix02']"
		[Register ("Matrix02")]
		protected static float Matrix02 {
			// The Java static Matrix02 is read as a float and fetched fresh on every access.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix02.F");
			}
			set {
				_members.StaticFields.SetValue ("Matrix02.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix10']"
		[Register ("Matrix10")]
		protected static float Matrix10 {
			// Matrix10 follows the same get and set pattern through _members.StaticFields.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix10.F");
			}
			set {
				_members.StaticFields.SetValue ("Matrix10.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix11']"
		[Register ("Matrix11")]
		protected static float Matrix11 {
			// Reads the Java static Matrix11; the property is protected, so only subclasses reach
			// it from managed code.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix11.F");
			}
			set {
				_members.StaticFields.SetValue ("Matrix11.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix12']"
		[Register ("Matrix12")]
		protected static float Matrix12 {
			// Matrix12 is fetched over JNI each time it is read.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix12.F");
			}
			set {
				_members.StaticFields.SetValue ("Matrix12.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix20']"
		[Register ("Matrix20")]
		protected static float Matrix20 {
			// Matrix20 is read from the static field of this Java class, not of a subclass.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix20.F");
			}
			set {
				_members.StaticFields.SetValue ("Matrix20.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix21']"
		[Register ("Matrix21")]
		protected static float Matrix21 {
			// Matrix21 is accessed the same way; reading all nine properties makes nine separate
			// JNI calls.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix21.F");
			}
			set {
				_members.StaticFields.SetValue ("Matrix21.F", value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/field[@name='Matrix22']"
		[Register ("Matrix22")]
		protected static float Matrix22 {
			// Matrix22 is the last of the nine static float properties.
			get {
				return _members.StaticFields.GetSingleValue ("Matrix22.F");
			}
			set {
				// As with the others, a write goes straight to the Java static field.
				_members.StaticFields.SetValue ("Matrix22.F", value);
			}
		}

		/// <summary>
		/// JNI class handle for SYccColorSpaceMapper; the same _members table also serves the
		/// matrix fields above.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Declared after the matrix properties but used by them; as a static field initializer it
		/// runs before any static member is first used, so declaration order does not matter.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/SYccColorSpaceMapper", typeof (SYccColorSpaceMapper));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Gives the base class this table for inherited calls.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Managed threshold type for SYccColorSpaceMapper, taken from _members.
			get { return _members.ManagedPeerType; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Java class handle for SYccColorSpaceMapper, the same as class_ref.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Wraps an existing Java SYccColorSpaceMapper reference without creating a new object.
		/// </summary>
		protected SYccColorSpaceMapper (global::System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/constructor[@name='SYccColorSpaceMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe SYccColorSpaceMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Leaves an existing Java peer in place and returns.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null src is passed as a Java null; a non-Java implementation makes the cast
				// throw.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// Creates the Java object for the runtime type; the handle is attached on the next
				// line.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes the Java constructor with src and csMap once the handle is set.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// Keeps both arguments alive until construction is done.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='SYccColorSpaceMapper']/method[@name='createInstance' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc? CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace? csMap)
		{
			// Static factory that calls the Java SYccColorSpaceMapper.createInstance with src and
			// csMap.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// The result is a local reference to a Java BlkImgDataSrc, or zero.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", __args);
				// A zero handle becomes null; otherwise the reference is consumed and wrapped.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The arguments are kept alive until this point.
				global::System.GC.KeepAlive (src);
				global::System.GC.KeepAlive (csMap);
			}
		}

	}
}
