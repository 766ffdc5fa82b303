/*
 * Gives managed code access to a Java color-space mapping image source and lets a managed subclass
 * take part in it. The class keeps no managed state of its own. Every protected property reads or
 * writes the matching Java instance field by name and JNI signature each time it is used. Every
 * method forwards to the Java method with the same name through the shared `_members` table. The
 * three overridable methods also have static `n_` handlers. These handlers let Java calls reach
 * managed overrides. The nested `ComputedComponents` type follows the same pattern. It can only be
 * built against an existing outer mapper instance, which becomes its first constructor argument.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace
{
    /// <summary>
    /// The Register attribute ties this abstract peer to the Java class. Because no Java callable
    /// wrapper is emitted for it, only the existing Java class backs it. It inherits the adapter
    /// behaviour of `ImgDataAdapter` and declares the block image source and image data interfaces.
    /// </summary>
    [global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper", DoNotGenerateAcw=true)]
    public abstract class ColorSpaceMapper : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IImgData {

		/// <summary>
		/// This single per-type table caches the Java class reference and the field and method IDs,
		/// looked up by the "name.signature" strings used below. Every member of this class goes
		/// through it, so it is created once and is never reassigned.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper", typeof (ColorSpaceMapper));

		/// <summary>
		/// The base Java object machinery reads this to find the field and method tables for this
		/// type. It must return this class's own table, not the base adapter's, or lookups would
		/// resolve against the wrong Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the Java class handle the runtime uses when deciding how to dispatch virtual
		/// calls on instances of this type.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// This managed type is paired with the Java class handle above. The runtime compares it
		/// with an instance's actual type, so a managed subclass calling a base method reaches the
		/// Java implementation instead of looping back into its own override.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This exposes the raw Java class reference to other code in the assembly. It is the same
		/// handle that `ThresholdClass` returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java object that already exists. The
		/// `transfer` value says whether this peer takes over the given reference or must make its
		/// own.
		/// </summary>
		protected ColorSpaceMapper (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This wraps the Java `computed` field. Each get looks the field up again and wraps the
		/// returned local reference, with ownership passed to the wrapper. A null field value comes
		/// back as null.
		/// </summary>
		[global::Android.Runtime.Register ("computed")]
		protected Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper.ComputedComponents Computed {
			get { return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper.ComputedComponents> (_members.InstanceFields.GetObjectValue ("computed.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper$ComputedComponents;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				// The setter turns the managed wrapper into a fresh local reference because the
				// field store needs a raw JNI reference. A null value becomes a null reference,
				// which clears the Java field.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("computed.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper$ComputedComponents;", this, new JniObjectReference (native_value));
				} finally {
					// Once stored, the Java field holds the object by itself. The local reference
					// is deleted in `finally` so that repeated sets, including failed ones, do not
					// pile up local references in the current JNI frame.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This wraps the Java `csMap` field, using the same read-and-wrap and
		/// local-reference-then-delete pattern as `Computed`.
		/// </summary>
		[global::Android.Runtime.Register ("csMap")]
		protected Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace CsMap {
			get { return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace> (_members.InstanceFields.GetObjectValue ("csMap.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("csMap.Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The field signature "[[F" is an array of float arrays. Getting it builds a managed list
		/// from the Java array reference, and setting it converts the list back into a Java array
		/// before storing it.
		/// </summary>
		[global::Android.Runtime.Register ("dataFloat")]
		protected global::System.Collections.Generic.IList<float[]> DataFloat {
			get { return Android.Runtime.JavaArray<float[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("dataFloat.[[F", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<float[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("dataFloat.[[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is the int counterpart of `DataFloat`; "[[I" is an array of int arrays. It is read
		/// and written the same way.
		/// </summary>
		[global::Android.Runtime.Register ("dataInt")]
		protected global::System.Collections.Generic.IList<int[]> DataInt {
			get { return Android.Runtime.JavaArray<int[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("dataInt.[[I", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<int[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("dataInt.[[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is a read-only static string. It is fetched from the Java static field and
		/// converted into a managed string on every access.
		/// </summary>
		[global::Android.Runtime.Register ("eol")]
		protected static string Eol {
			get { return JNIEnv.GetString (_members.StaticFields.GetObjectValue ("eol.Ljava/lang/String;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		/// <summary>
		/// This wraps a plain Java int array field ("[I"). A get returns a managed list built from
		/// it, and a set replaces the whole Java field with a new array made from the given list.
		/// </summary>
		[global::Android.Runtime.Register ("fixedPtBitsArray")]
		protected global::System.Collections.Generic.IList<int> FixedPtBitsArray {
			get { return Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("fixedPtBitsArray.[I", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("fixedPtBitsArray.[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This wraps a Java array of `DataBlkFloat` objects. Each element of the returned list is
		/// a managed wrapper of the Java block at that position.
		/// </summary>
		[global::Android.Runtime.Register ("inFloat")]
		protected global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat> InFloat {
			get { return Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat>.FromJniHandle (_members.InstanceFields.GetObjectValue ("inFloat.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("inFloat.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is the int-block counterpart of `InFloat`, read and written the same way.
		/// </summary>
		[global::Android.Runtime.Register ("inInt")]
		protected global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt> InInt {
			get { return Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt>.FromJniHandle (_members.InstanceFields.GetObjectValue ("inInt.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("inInt.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is another plain int array field, handled exactly like `FixedPtBitsArray`.
		/// </summary>
		[global::Android.Runtime.Register ("maxValueArray")]
		protected global::System.Collections.Generic.IList<int> MaxValueArray {
			get { return Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("maxValueArray.[I", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("maxValueArray.[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is a primitive int field, so it is read and written by value. No JNI references are
		/// created or deleted.
		/// </summary>
		[global::Android.Runtime.Register ("ncomps")]
		protected int Ncomps {
			get { return _members.InstanceFields.GetInt32Value ("ncomps.I", this); }
			set { _members.InstanceFields.SetValue ("ncomps.I", this, value); }
		}

		/// <summary>
		/// This wraps the Java `pl` field holding a `ParameterList`, using the same object-field
		/// pattern as `CsMap`.
		/// </summary>
		[global::Android.Runtime.Register ("pl")]
		protected Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList Pl {
			get { return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Util.ParameterList> (_members.InstanceFields.GetObjectValue ("pl.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("pl.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/util/ParameterList;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is another plain int array field, handled like `MaxValueArray`.
		/// </summary>
		[global::Android.Runtime.Register ("shiftValueArray")]
		protected global::System.Collections.Generic.IList<int> ShiftValueArray {
			get { return Android.Runtime.JavaArray<int>.FromJniHandle (_members.InstanceFields.GetObjectValue ("shiftValueArray.[I", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("shiftValueArray.[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The managed type is the interface, but the JNI signature names the Java type
		/// `BlkImgDataSrc`. Any value assigned must therefore be a Java-backed object implementing
		/// that interface.
		/// </summary>
		[global::Android.Runtime.Register ("src")]
		protected Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc Src {
			get { return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (_members.InstanceFields.GetObjectValue ("src.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("src.Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This wraps an array of base `DataBlk` objects. Its elements may be int or float blocks,
		/// depending on what the Java side stored.
		/// </summary>
		[global::Android.Runtime.Register ("srcBlk")]
		protected global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> SrcBlk {
			get { return Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>.FromJniHandle (_members.InstanceFields.GetObjectValue ("srcBlk.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("srcBlk.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is another "[[F" field, read and written like `DataFloat`.
		/// </summary>
		[global::Android.Runtime.Register ("workDataFloat")]
		protected global::System.Collections.Generic.IList<float[]> WorkDataFloat {
			get { return Android.Runtime.JavaArray<float[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("workDataFloat.[[F", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<float[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("workDataFloat.[[F", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is another "[[I" field, read and written like `DataInt`.
		/// </summary>
		[global::Android.Runtime.Register ("workDataInt")]
		protected global::System.Collections.Generic.IList<int[]> WorkDataInt {
			get { return Android.Runtime.JavaArray<int[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("workDataInt.[[I", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<int[]>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("workDataInt.[[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is another `DataBlkFloat` array field, handled like `InFloat`.
		/// </summary>
		[global::Android.Runtime.Register ("workFloat")]
		protected global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat> WorkFloat {
			get { return Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat>.FromJniHandle (_members.InstanceFields.GetObjectValue ("workFloat.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkFloat>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("workFloat.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkFloat;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// This is another `DataBlkInt` array field, handled like `InInt`.
		/// </summary>
		[global::Android.Runtime.Register ("workInt")]
		protected global::System.Collections.Generic.IList<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt> WorkInt {
			get { return Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt>.FromJniHandle (_members.InstanceFields.GetObjectValue ("workInt.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;", this).Handle, JniHandleOwnership.TransferLocalRef); }
			set {
				IntPtr native_value = Android.Runtime.JavaArray<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("workInt.[Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']/constructor[@name='ColorSpaceMapper' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.BlkImgDataSrc'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpace']]"
		[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", "")]
		protected unsafe ColorSpaceMapper (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csMap) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle at this point means the Java object already exists and this peer
			// is only being attached to it. Returning early avoids creating a second Java
			// instance.
			if (Handle != IntPtr.Zero)
				return;
		  
			try {
				// The two JNI arguments live on the stack for the length of the call, so no heap
				// allocation is needed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null arguments go to Java as null. A non-null `src` must be a
				// `Java.Lang.Object`, otherwise the cast throws `InvalidCastException` before any
				// Java object is created.
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				// Passing `GetType()` lets a managed subclass be instantiated as its own Java
				// class rather than as this abstract class. The constructor signature string must
				// match the Java constructor exactly.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", GetType (), __args);
				// The handle is attached before the Java constructor body runs. Any calls back
				// into managed code during construction can then already find this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// This second step runs the Java constructor on the object just allocated. The
				// argument values are the same ones built above.
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)V", this, __args);
			} finally {
				// These calls keep both argument wrappers reachable until after the JNI call.
				// Without them their Java references could be released while Java is still using
				// them.
				GC.KeepAlive (src);
				GC.KeepAlive (csMap);
			}
		}
		
		/// <summary>
		/// This is a static pass-through to the Java `copyGeometry`. The empty third Register
		/// argument means there is no managed handler, so the method cannot be overridden. Null
		/// arguments are passed as Java null.
		/// </summary>
		[global::Android.Runtime.Register ("copyGeometry", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V", "")]
		protected static unsafe void CopyGeometry (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk tgt, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk src)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((tgt == null) ? IntPtr.Zero : ((global::Java.Lang.Object) tgt).Handle);
				__args [1] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				_members.StaticMethods.InvokeVoidMethod ("copyGeometry.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V", __args);
			} finally {
				GC.KeepAlive (tgt);
				GC.KeepAlive (src);
			}
		}

		/// <summary>
		/// This is a static factory that forwards both arguments to the Java `createInstance`. The
		/// result is typed only as the block image source interface, so callers cannot assume it is
		/// a `ColorSpaceMapper`.
		/// </summary>
		[global::Android.Runtime.Register ("createInstance", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc CreateInstance (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc src, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpace csMap)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((src == null) ? IntPtr.Zero : ((global::Java.Lang.Object) src).Handle);
				__args [1] = new JniArgumentValue ((csMap == null) ? IntPtr.Zero : ((global::Java.Lang.Object) csMap).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("createInstance.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpace;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/BlkImgDataSrc;", __args);
				// The returned local reference is handed to the wrapper lookup, which either
				// reuses an existing managed peer or creates a new one. A null return from Java
				// comes back as null.
				return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.IBlkImgDataSrc> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (src);
				GC.KeepAlive (csMap);
			}
		}

		/// <summary>
		/// This caches the marshalling delegate for `getCompData`. It stays null until the handler
		/// getter below is first called.
		/// </summary>
		static Delegate? cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on `GetCompData` names this getter. It builds the delegate once
		/// and returns the cached one on later calls.
		/// </summary>
		static Delegate GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// Java calls this when it invokes `getCompData` on an object whose peer is a managed
		/// subclass. It forwards to the managed virtual method, which may be overridden.
		/// </summary>
		static IntPtr n_GetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int c)
		{
			// The `this` and `out` references belong to the current JNI call, so they are wrapped
			// without taking ownership.
			ColorSpaceMapper __this = global::Java.Lang.Object.GetObject<ColorSpaceMapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk @out = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native__out, JniHandleOwnership.DoNotTransfer)!;
			// The managed result is turned into a new local reference for Java to receive. A null
			// result becomes Java null.
			return JNIEnv.ToLocalJniHandle (__this.GetCompData (@out, c));
		}
#pragma warning restore 0169

		/// <summary>
		/// This calls the Java `getCompData` with the output block and the component index `c`. The
		/// Java return value is wrapped and returned, and may be a different block from `out`.
		/// Overriding it in C# changes what Java callers get, through the handler above.
		/// </summary>
		[global::Android.Runtime.Register ("getCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCompData (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk @out, int c)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				__args [1] = new JniArgumentValue (c);
				// The virtual invoke uses the threshold type to choose between normal dispatch and
				// a direct call to this class's Java implementation.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@out);
			}
		}

		/// <summary>
		/// This caches the marshalling delegate for `getFixedPoint`. It is built on first use.
		/// </summary>
		static Delegate? cb_getFixedPoint_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on `GetFixedPoint` names this getter, and it returns the cached
		/// delegate.
		/// </summary>
		static Delegate GetGetFixedPoint_IHandler ()
		{
			if (cb_getFixedPoint_I == null)
				cb_getFixedPoint_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_I) n_GetFixedPoint_I);
			return cb_getFixedPoint_I;
		}

		/// <summary>
		/// This routes a Java call of `getFixedPoint` to the managed virtual method. The int
		/// argument and result pass through unchanged.
		/// </summary>
		static int n_GetFixedPoint_I (IntPtr jnienv, IntPtr native__this, int c)
		{
			ColorSpaceMapper __this = global::Java.Lang.Object.GetObject<ColorSpaceMapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.GetFixedPoint (c);
		}
#pragma warning restore 0169

		/// <summary>
		/// This forwards the component index to the Java `getFixedPoint` and returns its int result
		/// as is. No object references are involved, so no keep-alive is needed.
		/// </summary>
		[global::Android.Runtime.Register ("getFixedPoint", "(I)I", "GetGetFixedPoint_IHandler")]
		public virtual unsafe int GetFixedPoint (int c)
		{
			const string __id = "getFixedPoint.(I)I";
			
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// This caches the marshalling delegate for `getInternCompData`. It is built on first use.
		/// </summary>
		static Delegate? cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on `GetInternCompData` names this getter, and it returns the
		/// cached delegate.
		/// </summary>
		static Delegate GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler ()
		{
			if (cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I == null)
				cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I);
			return cb_getInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I;
		}

		/// <summary>
		/// This routes a Java call of `getInternCompData` to the managed virtual method. It follows
		/// the same reference handling as the `getCompData` handler.
		/// </summary>
		static IntPtr n_GetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_I (IntPtr jnienv, IntPtr native__this, IntPtr native__out, int c)
		{
			ColorSpaceMapper __this = global::Java.Lang.Object.GetObject<ColorSpaceMapper> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk @out = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native__out, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.GetInternCompData (@out, c));
		}
#pragma warning restore 0169

		/// <summary>
		/// This has the same shape as `GetCompData` but forwards to the Java `getInternCompData`.
		/// An override here is reached from Java through the handler above.
		/// </summary>
		[global::Android.Runtime.Register ("getInternCompData", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "GetGetInternCompData_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_IHandler")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCompData (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk @out, int c)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((@out == null) ? IntPtr.Zero : ((global::Java.Lang.Object) @out).Handle);
				__args [1] = new JniArgumentValue (c);
				// Only `out` needs a keep-alive after this call, because `c` is passed by value.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getInternCompData.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;I)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", this, __args);
				return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (@out);
			}
		}

		/// <summary>
		/// This static query has no arguments. It returns the Java `String[][]` result converted
		/// into a managed jagged string array.
		/// </summary>
		[global::Android.Runtime.Register ("getParameterInfo", "()[[Ljava/lang/String;", "")]
		public static unsafe string[][] GetParameterInfo ()
		{
			// `typeof(string[])` tells the array converter that each element of the outer array is
			// itself a string array. The converted result is then cast to `string[][]`.
			return (string[][]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("getParameterInfo.()[[Ljava/lang/String;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string[]));
		}

		/// <summary>
		/// This is a static pass-through to the Java `setInternalBuffer` for one block. Like the
		/// other static members it has no managed handler, so it cannot be overridden.
		/// </summary>
		[global::Android.Runtime.Register ("setInternalBuffer", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V", "")]
		protected static unsafe void SetInternalBuffer (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk db)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
				_members.StaticMethods.InvokeVoidMethod ("setInternalBuffer.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V", __args);
			} finally {
				GC.KeepAlive (db);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']/field[@name='OPT_PREFIX']"
		[Register ("OPT_PREFIX")]
		public const /*char */ char OptPrefix = (char)73;
		
		/// <summary>
		/// This binds the Java nested class `ColorSpaceMapper$ComputedComponents`. It is protected
		/// internal, so only subclasses of the mapper or code in this assembly can use it.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper$ComputedComponents", DoNotGenerateAcw=true)]
		protected internal class ComputedComponents : global::Java.Lang.Object {

			/// <summary>
			/// This is the nested type's own table. Its field and method lookups resolve against
			/// the nested Java class, not the outer mapper.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper$ComputedComponents", typeof (ComputedComponents));

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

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
			/// This exposes the nested Java class reference to the rest of the assembly.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// The runtime uses this constructor to wrap an existing Java `ComputedComponents`
			/// object. The `transfer` value says whether the peer takes over the reference.
			/// </summary>
			protected ComputedComponents (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']/class[@name='ComputedComponents']/constructor[@name='ColorSpaceMapper.ComputedComponents' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpaceMapper']]"
			[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper;)V", "")]
			public unsafe ComputedComponents (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper __self) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The JNI signature is built from the declaring type's Java name because the Java
				// constructor of an inner class takes the outer mapper as its first parameter.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
				// If a handle is already set, the Java object exists and is only being attached,
				// so nothing is created.
				if (Handle != IntPtr.Zero)
					return;
		  
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// `__self` becomes the outer instance in Java. A null `__self` is still passed
					// through as Java null.
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					// Using `GetType()` lets a managed subclass of `ComputedComponents` be created
					// as its own Java class. The handle is then attached before the Java
					// constructor runs.
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					GC.KeepAlive (__self);
				}
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']/class[@name='ComputedComponents']/constructor[@name='ColorSpaceMapper.ComputedComponents' and count(parameter)=2 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.colorspace.ColorSpaceMapper'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk']]"
			[Register (".ctor", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/colorspace/ColorSpaceMapper;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V", "")]
			public unsafe ComputedComponents (Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.Colorspace.ColorSpaceMapper __self, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk db) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// This builds the signature the same way as the one-argument constructor, with the
				// outer mapper first and then the `DataBlk` argument.
				string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V";
				if (Handle != IntPtr.Zero)
					return;
		  
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((__self == null) ? IntPtr.Zero : ((global::Java.Lang.Object) __self).Handle);
					__args [1] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					GC.KeepAlive (__self);
					GC.KeepAlive (db);
				}
			}

			/// <summary>
			/// This caches the marshalling delegate for `clear`. It is built on first use.
			/// </summary>
			static Delegate? cb_clear;
#pragma warning disable 0169
			static Delegate GetClearHandler ()
			{
				if (cb_clear == null)
					cb_clear = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Clear);
				return cb_clear;
			}

			/// <summary>
			/// Java calls this when it invokes `clear` on a managed subclass instance, and it
			/// dispatches to the managed virtual `Clear`.
			/// </summary>
			static void n_Clear (IntPtr jnienv, IntPtr native__this)
			{
				global::Java.Lang.Object.GetObject<ColorSpaceMapper.ComputedComponents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.Clear ();
			}
#pragma warning restore 0169

			/// <summary>
			/// This caches the marshalling delegate for `equals`.
			/// </summary>
			static Delegate? cb_equals_Ljava_lang_Object_;
#pragma warning disable 0169
			static Delegate GetEquals_Ljava_lang_Object_Handler ()
			{
				if (cb_equals_Ljava_lang_Object_ == null)
					cb_equals_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_Z) n_Equals_Ljava_lang_Object_);
				return cb_equals_Ljava_lang_Object_;
			}

			/// <summary>
			/// Java's `equals` reaches the managed `Equals` override through this handler, so a
			/// managed subclass can redefine equality for Java callers too.
			/// </summary>
			static bool n_Equals_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_cc)
			{
				ColorSpaceMapper.ComputedComponents __this = global::Java.Lang.Object.GetObject<ColorSpaceMapper.ComputedComponents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The argument is wrapped as a plain Java object and may be null. Unlike the other
				// handlers, this one does not use the `!` non-null assertion on it.
				global::Java.Lang.Object? cc = global::Java.Lang.Object.GetObject<Java.Lang.Object> (native_cc, JniHandleOwnership.DoNotTransfer);
				return __this.Equals (cc);
			}
#pragma warning restore 0169

			/// <summary>
			/// This caches the marshalling delegate for `set`.
			/// </summary>
			static Delegate? cb_set_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
#pragma warning disable 0169
			static Delegate GetSet_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler ()
			{
				if (cb_set_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ == null)
					cb_set_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Set_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_);
				return cb_set_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_;
			}

			/// <summary>
			/// This routes a Java `set` call with a block argument to the managed virtual `Set`.
			/// </summary>
			static void n_Set_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
			{
				ColorSpaceMapper.ComputedComponents __this = global::Java.Lang.Object.GetObject<ColorSpaceMapper.ComputedComponents> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk db = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (native_db, JniHandleOwnership.DoNotTransfer)!;
				__this.Set (db);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']/class[@name='ComputedComponents']/method[@name='clear' and count(parameter)=0]"
			[Register ("clear", "()V", "GetClearHandler")]
			public virtual unsafe void Clear ()
			{
				// `clear` takes no arguments, so it is invoked with a null argument pointer.
				const string __id = "clear.()V";
				
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']/class[@name='ComputedComponents']/method[@name='equals' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("equals", "(Ljava/lang/Object;)Z", "GetEquals_Ljava_lang_Object_Handler")]
			public override unsafe bool Equals (global::Java.Lang.Object? cc)
			{
				// This overrides the managed `Equals` for Java object arguments so that equality
				// is decided by the Java `equals`, not by comparing managed wrappers.
				const string __id = "equals.(Ljava/lang/Object;)Z";
				
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((cc == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cc).Handle);
					// The Java boolean result is returned unchanged. A null `cc` is passed to Java
					// as null.
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					GC.KeepAlive (cc);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.colorspace']/class[@name='ColorSpaceMapper']/class[@name='ComputedComponents']/method[@name='set' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlk']]"
			[Register ("set", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V", "GetSet_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlk_Handler")]
			public virtual unsafe void Set (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk db)
			{
				// This forwards one block to the Java `set`. What the Java side stores from it is
				// not visible here.
				const string __id = "set.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)V";
				
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
					// The block wrapper is kept alive until this call returns, so its Java
					// reference stays valid for the whole call.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (db);
				}
			}

		}
	}
}
