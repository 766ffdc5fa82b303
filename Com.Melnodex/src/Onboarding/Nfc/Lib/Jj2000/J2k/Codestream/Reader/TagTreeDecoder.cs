using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader {
	/// <summary>
	///  This class decodes several fully initialized trees simultaneously, allowing
	/// incremental decoding. 
	/// </summary>
	/// <remarks>
	///  This class decodes several fully initialized trees simultaneously, allowing
	/// incremental decoding. 
	/// </remarks>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/TagTreeDecoder", DoNotGenerateAcw=true)]
	public class TagTreeDecoder : global::Java.Lang.Object {
		static Delegate? cb_getValue_II;

		/// <summary>
		///  Size of trees.
		/// </summary>
		/// <remarks>
		///  Size of trees.
		/// </remarks>
		[Register ("h")]
		protected int H {
			get {
				// The "name.descriptor" key must match the Java field's name and type exactly, or
				// the lookup fails at run time.
				return _members.InstanceFields.GetInt32Value ("h.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("h.I", this, value);
			}
		}

		/// <summary>
		///  The number of tree levels (one tree can have different numbers of levels)
		/// </summary>
		/// <remarks>
		///  The number of tree levels (one tree can have different numbers of levels)
		/// </remarks>
		[Register ("lvls")]
		protected int Lvls {
			get {
				return _members.InstanceFields.GetInt32Value ("lvls.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("lvls.I", this, value);
			}
		}

		/// <summary>
		///  The states of the tree nodes for all trees
		/// </summary>
		/// <remarks>
		///  The states of the tree nodes for all trees
		/// </remarks>
		[Register ("treeS")]
		protected global::System.Collections.Generic.IList<int[]> TreeS {
			get {
				// TransferLocalRef hands the local reference from the field read over to the
				// returned list.
				return global::Android.Runtime.JavaArray<int[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("treeS.[[I", this).Handle, JniHandleOwnership.TransferLocalRef) ;
			}
			set {
				// The local reference is only needed for the assignment, because the Java field
				// keeps its own reference. Deleting it in finally stops repeated calls from
				// filling the JNI local-reference table.
				IntPtr native_value = global::Android.Runtime.JavaArray<int[]>.ToLocalJniHandle (value);
				try {
									_members.InstanceFields.SetValue ("treeS.[[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		///  The values of the tree nodes for all trees
		/// </summary>
		/// <remarks>
		///  The values of the tree nodes for all trees
		/// </remarks>
		[Register ("treeV")]
		protected global::System.Collections.Generic.IList<int[]> TreeV {
			get {
				return global::Android.Runtime.JavaArray<int[]>.FromJniHandle (_members.InstanceFields.GetObjectValue ("treeV.[[I", this).Handle, JniHandleOwnership.TransferLocalRef) ;
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<int[]>.ToLocalJniHandle (value);
				try {
									_members.InstanceFields.SetValue ("treeV.[[I", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		///  Size of trees.
		/// </summary>
		/// <remarks>
		///  Size of trees.
		/// </remarks>
		[Register ("w")]
		protected int W {
			get {
				return _members.InstanceFields.GetInt32Value ("w.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("w.I", this, value);
			}
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// When the runtime type differs from ThresholdType, bound calls dispatch virtually.
		/// Otherwise they go straight to this class's Java methods.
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

		protected TagTreeDecoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/TagTreeDecoder", typeof (TagTreeDecoder));
		/// <summary>
		///  Construct a tag tree with the specified state (state of tree nodes
		/// will be 'UNKNOWN'), to decode trees having the specified dimensions.
		/// </summary>
		/// <remarks>
		///  Construct a tag tree with the specified state (state of tree nodes
		/// will be 'UNKNOWN'), to decode trees having the specified dimensions.
		/// </remarks>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Style", "IDE0060:", Justification = "This warning is generated for overrides that can't change the signature to remove unused parameters.")]
		[Register (".ctor", "(II)V", "")]
		public unsafe TagTreeDecoder (int h, int w) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists and this peer is being
			// attached to it. Creating another here would pair one peer with two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (h);
			__args [1] = new JniArgumentValue (w);
			// GetType() is used so that a managed subclass gets an instance of its own Java peer
			// class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(II)V", this.GetType (), __args);
			// The handle is set before FinishCreateInstance runs the Java constructor, so calls
			// back into managed code during construction find this peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(II)V", this, __args);
		}


		/// <summary>
		/// <para> Returns the height of the trees.</para>
		/// </summary>
		/// <returns>
		///  Height of trees.
		/// </returns>
		/// <java-name>
		/// getHeight
		/// </java-name>
		public unsafe int Height {
			[Register ("getHeight", "()I", "")]
			get  {
				// This is invoked non-virtually, so a Java subclass override of getHeight is not
				// reached through this property.
				const string __id = "getHeight.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// <para> Returns the width of the trees.</para>
		/// </summary>
		/// <returns>
		///  Widht of trees.
		/// </returns>
		/// <java-name>
		/// getWidth
		/// </java-name>
		public unsafe int Width {
			[Register ("getWidth", "()I", "")]
			get  {
				const string __id = "getWidth.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		static Delegate GetGetValue_IIHandler ()
		{
			if (cb_getValue_II == null)
				cb_getValue_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_I) n_GetValue_II);
			return cb_getValue_II;
		}

		static int n_GetValue_II (IntPtr jnienv, IntPtr native__this, int m, int n)
		{
			// Java calls this when it invokes getValue on an object backed by a managed subclass.
			// DoNotTransfer is used because the reference belongs to the JNI caller.
			return GetObject<TagTreeDecoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!.GetValue (m, n);
		}

		/// <summary>
		/// <para> Returns the value of the tag tree node at position (m,n) for tree
		/// 'resolution'.</para>
		/// </summary>
		/// <returns>
		///  The value of the node.
		/// </returns>
		/// <java-name>
		/// getValue
		/// </java-name>
		[Register ("getValue", "(II)I", "GetGetValue_IIHandler")]
		public virtual unsafe int GetValue (int m, int n)
		{
			const string __id = "getValue.(II)I";

			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (m);
			__args [1] = new JniArgumentValue (n);
			try {
				// This is a virtual call, so overrides of getValue are honoured. m and n are
				// passed on unchecked.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}
	}
}
