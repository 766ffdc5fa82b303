/*
 * Exposes a Java class and its Kotlin companion object to .NET code through JNI. Each managed
 * instance wraps a Java object handle, and every property accessor or method forwards to the
 * matching Java method by name and JNI signature. Each of the two classes keeps its own static
 * JniPeerMembers table, and all of that class's members use it to resolve the Java class and its
 * methods. Strings are converted across the boundary in both directions, and the Java local
 * references made for a call are released afterwards. An UploadDataResponse can be built directly,
 * wrapped from an existing Java handle, or obtained by passing JSON text to Companion.FromJson.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Kotlin.Jvm.Internal;

namespace Com.Melnodex.Dobbackend.Library.Entities
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.dobbackend.library.entities']/class[@name='UploadDataResponse']"
	[global::Android.Runtime.Register("com/melnodex/dobbackend/library/entities/UploadDataResponse", DoNotGenerateAcw=true)]
	public sealed class UploadDataResponse : global::Java.Lang.Object
	{
		/// <summary>
		/// JNI handle of the Java class, taken from the shared _members table; the new modifier
		/// hides the base class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType preserved via DynamicDependency in Java.Interop.JniPeerMembers.JniPeerTypeManager.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "_members.JniPeerType preserved via DynamicDependency in Java.Interop.JniPeerMembers.JniPeerTypeManager.")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base class this type's members table rather than the base type's own, so
			// its lookups target this Java class.
			get {
				return _members;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports to the base class the Java class and managed type this binding stands for,
			// both read from _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java object that already exists; transfer says whether this wrapper takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		internal UploadDataResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Created once for the type; it ties the Java class name to this managed type, and every
		/// member below resolves its Java methods through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/entities/UploadDataResponse", typeof (UploadDataResponse));

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling native Android code")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Calling native Android code")]
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe UploadDataResponse () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means a Java object is already bound to this instance,
			// so no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// Creation runs in two steps around SetHandle: the wrapper takes over the new object's
			// local reference before FinishCreateInstance completes construction with the
			// no-argument "()V" constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe int Code {
			[Register ("getCode", "()I", "")]
			get  {
				// The id joins the Java method name to its JNI signature; "()I" means no arguments
				// and an int result.
				const string __id = "getCode.()I";
				// Nonvirtual call: the getCode declared on this Java class runs even if a Java
				// subclass overrides it.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[Register ("setCode", "(I)V", "")]
			set  {
				const string __id = "setCode.(I)V";
				// A single argument slot on the stack carries the int, so nothing needs releasing
				// after the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe string? Description {
			[Register ("getDescription", "()Ljava/lang/String;", "")]
			get  {
				const string __id = "getDescription.()Ljava/lang/String;";
				// The Java string comes back as a local reference; GetString converts it into a
				// .NET string, and TransferLocalRef lets it delete that reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDescription", "(Ljava/lang/String;)V", "")]
			set  {
				const string __id = "setDescription.(Ljava/lang/String;)V";
				// A new Java string is created from value as a local reference that this setter
				// owns.
				IntPtr native_description = JNIEnv.NewString (value);
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_description);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleting the local reference in finally releases it even when the Java
					// setter throws, so repeated calls do not pile up local references.
					JNIEnv.DeleteLocalRef (native_description);
				}
			}
		}

		/// <summary>
		/// Wraps the Kotlin companion object of UploadDataResponse, which carries the two JSON key
		/// strings and the fromJson factory.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/dobbackend/library/entities/UploadDataResponse$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object
		{
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType preserved via DynamicDependency in Java.Interop.JniPeerMembers.JniPeerTypeManager.")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "_members.JniPeerType preserved via DynamicDependency in Java.Interop.JniPeerMembers.JniPeerTypeManager.")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get {
					return _members;
				}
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
			/// Wraps an existing Java companion object, like the matching constructor of the outer
			/// class.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// A separate members table for the companion's own Java class; the $ in the name marks
			/// a nested Java class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/dobbackend/library/entities/UploadDataResponse$Companion", typeof (UploadDataResponse.Companion));

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Calling native Android code")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "IL3050:RequiresDynamicCode", Justification = "Calling native Android code")]
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// The Java constructor takes Kotlin's DefaultConstructorMarker; as in the outer
				// class, an already set handle skips creation.
				if (Handle != IntPtr.Zero)
					return;

				try {
					// The marker travels as an object reference in a single argument slot, used by
					// both the start and the finish calls.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps _constructor_marker from being collected while the calls above still
					// use its JNI reference.
					GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Forwards to the companion's Java getCODE_JSON_KEY and setCODE_JSON_KEY, converting
			/// and releasing strings the same way as Description.
			/// </summary>
			public unsafe string? CODE_JSON_KEY {
				[Register ("getCODE_JSON_KEY", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getCODE_JSON_KEY.()Ljava/lang/String;";
					return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setCODE_JSON_KEY", "(Ljava/lang/String;)V", "")]
				set  {
					const string __id = "setCODE_JSON_KEY.(Ljava/lang/String;)V";
					IntPtr native_value = JNIEnv.NewString (value);
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			/// <summary>
			/// Forwards to getDESCRIPTION_JSON_KEY and setDESCRIPTION_JSON_KEY, with the same
			/// string handling as CODE_JSON_KEY.
			/// </summary>
			public unsafe string? DESCRIPTION_JSON_KEY {
				[Register ("getDESCRIPTION_JSON_KEY", "()Ljava/lang/String;", "")]
				get  {
					const string __id = "getDESCRIPTION_JSON_KEY.()Ljava/lang/String;";
					return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
				[Register ("setDESCRIPTION_JSON_KEY", "(Ljava/lang/String;)V", "")]
				set  {
					const string __id = "setDESCRIPTION_JSON_KEY.(Ljava/lang/String;)V";
					IntPtr native_value = JNIEnv.NewString (value);
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					try {
						_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
					} finally {
						JNIEnv.DeleteLocalRef (native_value);
					}
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.dobbackend.library.entities']/class[@name='UploadDataResponse.Companion']/method[@name='fromJson' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("fromJson", "(Ljava/lang/String;)Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;", "")]
			public unsafe global::Com.Melnodex.Dobbackend.Library.Entities.UploadDataResponse FromJson (string? json)
			{
				// The signature takes a Java String and returns an UploadDataResponse object
				// reference.
				const string __id = "fromJson.(Ljava/lang/String;)Lcom/melnodex/dobbackend/library/entities/UploadDataResponse;";
				// The JSON text becomes a Java string local reference, deleted in finally once the
				// call has returned or thrown.
				IntPtr native_json = JNIEnv.NewString (json);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_json);
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// GetObject returns the managed peer for the returned Java reference as
					// UploadDataResponse, taking over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Dobbackend.Library.Entities.UploadDataResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
					JNIEnv.DeleteLocalRef (native_json);
				}
			}

		}
	}
}
