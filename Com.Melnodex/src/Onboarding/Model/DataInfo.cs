/*
 * Binds a Java class holding three strings: a title, a description and a subtitle. The
 * constructors create the Java object with zero to three strings. The properties call the Java
 * getters and setters. No string is cached on the managed side, so every read or write crosses
 * JNI. Each managed string argument is turned into a Java string local reference for one call and
 * deleted in a finally block. Lookups of constructors and methods go through one static
 * peer-members table, keyed by name plus JNI descriptor.
 */
using System;

namespace Com.Melnodex.Onboarding.Model
{
	/// <summary>
	/// Class to encapsulate a title, a description and a subtitle
	/// </summary>
	[global::Android.Runtime.Register("com/melnodex/onboarding/model/DataInfo", DoNotGenerateAcw = true)]
	public sealed class DataInfo : Java.Lang.Object
	{
		#region V A R I A B L E S

		/// <summary>
		/// Static table for the Java class. All constructor and method calls below are resolved
		/// through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers("com/melnodex/onboarding/model/DataInfo", typeof(DataInfo));

		internal static global::System.IntPtr class_ref
		{
			// Handle of the Java class, read from the peer-members table.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		#endregion

		#region E V E N T S

		#endregion

		#region A T T R I B U T E S

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.IntPtr ThresholdClass
		{
			// Threshold class and type both come from the same table, so they point at this
			// class's own Java and managed types.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		#endregion

		#region C O N S T R U C T O R S

		/// <summary>
		/// It is responsible for starting the Java handle infrastructure. The methods inherited from the object are made available to the class
		/// </summary>
		/// <param name="javaReference">Refers to a reference already created in the constructors (ctor) of Java</param>
		/// <param name="transfer">Reference handle transfer parameter</param>
		internal DataInfo(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		/// <summary>
		/// No-argument constructor. It passes a null argument pointer because the "()V" descriptor
		/// takes no parameters.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "()V", "")]
		public unsafe DataInfo() : base(
			global::System.IntPtr.Zero,
			global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Each public constructor returns early when a handle is already attached, so a second
			// Java object is not created.
			if (Handle != global::System.IntPtr.Zero)
				return;

			Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		/// <summary>
		/// Builder whose params is the title
		/// </summary>
		/// <param name="title">title</param>
		[global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe DataInfo(string title) : base(
			global::System.IntPtr.Zero, 
			global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			// The Java string is a JNI local reference. The finally block deletes it whether or
			// not construction throws.
			global::System.IntPtr native_title = global::Android.Runtime.JNIEnv.NewString(title);
			try
			{
				Java.Interop.JniArgumentValue* __j__ = stackalloc Java.Interop.JniArgumentValue[1];
				__j__[0] = new Java.Interop.JniArgumentValue(native_title);
				// The descriptor must match the Java constructor's parameter list exactly. The
				// handle is set between start and finish so the managed object is bound before
				// construction completes.
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;)V", GetType(), __j__);
				SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;)V", this, __j__);
			}
			finally
			{
				// Deleting the local reference only drops this JNI handle. A string the Java
				// constructor stored stays reachable through the Java object.
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_title);
			}
		}

		/// <summary>
		/// Constructor prototype whose parameter are title and description
		/// </summary>
		/// <param name="title">title</param>
		/// <param name="description">description</param>
		[global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe DataInfo(string title, string description) : base(
			global::System.IntPtr.Zero,
			global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Each string gets its own local reference, created before the try and released in the
			// finally.
			global::System.IntPtr native_title = global::Android.Runtime.JNIEnv.NewString(title);
			global::System.IntPtr native_description = global::Android.Runtime.JNIEnv.NewString(description);
			try
			{
				// Slot order follows the descriptor: title first, then description.
				Java.Interop.JniArgumentValue* __j__ = stackalloc Java.Interop.JniArgumentValue[2];
				__j__[0] = new Java.Interop.JniArgumentValue(native_title);
				__j__[1] = new Java.Interop.JniArgumentValue(native_description);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", GetType(), __j__);
				SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/String;)V", this, __j__);
			}
			finally
			{
				// Both local references are released after the constructor returns.
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_description);
			}
		}

		/// <summary>
		/// Constructor prototype whose parameter are title, description and subtitle
		/// </summary>
		/// <param name="title">title</param>
		/// <param name="description">description</param>
		/// <param name="subtitle">subtitle</param>
		[global::Android.Runtime.Register(".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe DataInfo(string title, string description, string subtitle) : base(
			global::System.IntPtr.Zero,
			global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Three local references, one per string, all released in the finally block.
			global::System.IntPtr native_title = global::Android.Runtime.JNIEnv.NewString(title);
			global::System.IntPtr native_description = global::Android.Runtime.JNIEnv.NewString(description);
			global::System.IntPtr native_subtitle = global::Android.Runtime.JNIEnv.NewString(subtitle);
			try
			{
				// Order must match the descriptor. For DataInfo("A","B","C"), slot 0 is "A"
				// (title), slot 1 is "B" (description) and slot 2 is "C" (subtitle).
				Java.Interop.JniArgumentValue* __j__ = stackalloc Java.Interop.JniArgumentValue[3];
				__j__[0] = new Java.Interop.JniArgumentValue(native_title);
				__j__[1] = new Java.Interop.JniArgumentValue(native_description);
				__j__[2] = new Java.Interop.JniArgumentValue(native_subtitle);
				global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", GetType(), __j__);
				SetHandle(__r.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", this, __j__);
			}
			finally
			{
				// All three local references are released after construction.
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_description);
				global::Android.Runtime.JNIEnv.DeleteLocalRef(native_subtitle);
			}
		}
		#endregion

		#region M E T H O D S

		#region GetDescription

		/// <summary>
		/// Gets the text that goes in the description
		/// </summary>
		/// <value>The text that goes in the description</value>
		public unsafe string Description
		{
			[global::Android.Runtime.Register("getDescription", "()Ljava/lang/String;", "")]
			get
			{
				
				// Calls getDescription non-virtually, through a key that combines the name and the
				// descriptor. The returned local reference is handed to GetString with
				// TransferLocalRef, which converts it and takes over releasing it.
				return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getDescription.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register("setDescription", "(Ljava/lang/String;)V", "")]
			set
			{
				// Converts the value to a Java string for the duration of the call. It is deleted
				// in the finally block even if the setter throws.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
				try
				{
					Java.Interop.JniArgumentValue* __j__ = stackalloc Java.Interop.JniArgumentValue[1];
					__j__[0] = new Java.Interop.JniArgumentValue(native_value);
					// A non-virtual call, so this class's own Java setter runs.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod("setDescription.(Ljava/lang/String;)V", this, __j__);
				}
				finally
				{
					global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}
		#endregion
		#region GetSubtitle

		/// <summary>
		/// Gets the text that goes in the subtitle
		/// </summary>
		/// <value>The text that goes in the subtitle</value>
		public unsafe string Subtitle
		{
			[global::Android.Runtime.Register("getSubtitle", "()Ljava/lang/String;", "")]
			get
			{
				
				// Same pattern as Description: a non-virtual getter whose local result is
				// converted and released by GetString.
				return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getSubtitle.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register("setSubtitle", "(Ljava/lang/String;)V", "")]
			set
			{
				// The local string reference lives only for this setter call.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
				try
				{
					Java.Interop.JniArgumentValue* __j__ = stackalloc Java.Interop.JniArgumentValue[1];
					__j__[0] = new Java.Interop.JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod("setSubtitle.(Ljava/lang/String;)V", this, __j__);
				}
				finally
				{
					global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}
		#endregion
		#region GetTitle

		/// <summary>
		/// Gets the text that goes in the title
		/// </summary>
		/// <value>The text that goes in the title</value>
		public unsafe string Title
		{
			[global::Android.Runtime.Register("getTitle", "()Ljava/lang/String;", "")]
			get
			{
				
				// Non-virtual getTitle call. GetString takes ownership of the returned local
				// reference.
				return global::Android.Runtime.JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getTitle.()Ljava/lang/String;", this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register("setTitle", "(Ljava/lang/String;)V", "")]
			set
			{
				// The local string reference is created for this call and deleted in the finally
				// block.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString(value);
				try
				{
					Java.Interop.JniArgumentValue* __j__ = stackalloc Java.Interop.JniArgumentValue[1];
					__j__[0] = new Java.Interop.JniArgumentValue(native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod("setTitle.(Ljava/lang/String;)V", this, __j__);
				}
				finally
				{
					global::Android.Runtime.JNIEnv.DeleteLocalRef(native_value);
				}
			}
		}
		#endregion
		#endregion
	}
}
