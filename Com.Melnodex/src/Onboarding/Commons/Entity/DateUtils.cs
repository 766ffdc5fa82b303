/*
 * Wraps a Java date helper so .NET code can call it over JNI. The outer DateUtils class offers
 * only constructors; the date work sits on the nested Companion. Its DateReadFormat and
 * DateWriteFormat getters return Java DateFormat objects, and its FormatDate, GetTimeByDate and
 * IsValidDate methods each pass one string to Java. Every string call follows the same order:
 * convert the .NET string to a Java local reference, place it in a one-slot stack array, invoke
 * the Java method non-virtually by name and signature, convert the result back, and delete the
 * local reference in a finally block. The two classes keep separate static member tables and share
 * no state.
 */
#pragma warning disable 1591

namespace Com.Melnodex.Onboarding.Commons.Entity
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils']"
	[global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/DateUtils", DoNotGenerateAcw=true)]
	public sealed class DateUtils : global::Java.Lang.Object {
		/// <summary>
		/// Member table for the outer Java class, separate from the Companion's table further down.
		/// The no-argument constructor and the three overrides resolve the class through it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/commons/entity/DateUtils", typeof (DateUtils));

		/// <summary>
		/// Hides the inherited class_ref with the JNI handle of the outer DateUtils Java class, not
		/// the Companion's.
		/// </summary>
		internal static new nint class_ref {
			get => _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Gives the base class this type's table, so its lookups target the DateUtils Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Every DateUtils instance returns the same static table.
			get { return _members; }
		}
		/// <summary>
		/// Same class handle that class_ref returns, handed to the base class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type paired with the Java class, the typeof(DateUtils) given to
		/// _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java DateUtils reference without creating one; the public constructor
		/// below is the path that creates a new Java object.
		/// </summary>
		internal DateUtils (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils']/constructor[@name='DateUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe DateUtils () : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means this wrapper is already bound to a Java object.
			// Returning early avoids creating a second Java object for the same wrapper.
			if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
				return;


			// Starts creation for the no-argument signature ()V, passing the runtime type and no
			// argument array. The result is a local reference to the new Java object.
			global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// Binds the wrapper to that reference. TransferLocalRef makes the wrapper responsible
			// for releasing the local reference, so it must not also be deleted here.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes creation with the same signature and argument array as the start call. It
			// runs after the handle is set, so the object is already bound when construction
			// finishes.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils.Companion']"
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/DateUtils$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Table for the nested Java class DateUtils$Companion; $ is the JVM binary-name
			/// separator for a nested class. Every Companion member below calls into Java through
			/// this table.
			/// </summary>
			static readonly global::Java.Interop.JniPeerMembers _members =
				new global::Android.Runtime.XAPeerMembers ("com/melnodex/onboarding/commons/entity/DateUtils$Companion", typeof (DateUtils.Companion));

			/// <summary>
			/// Returns the JNI handle of the Companion class, not of the outer DateUtils.
			/// </summary>
			internal static new nint class_ref {
				get => _members.JniPeerType.PeerReference.Handle;
			}

			/// <summary>
			/// Points base-class lookups at the Companion's table rather than the outer class's.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
			/// <summary>
			/// Class handle of the Companion, the same value class_ref returns.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Reports typeof(DateUtils.Companion), the managed type given when this table was
			/// built.
			/// </summary>
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion reference without creating one.
			/// </summary>
			internal Companion (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils.Companion']/constructor[@name='DateUtils.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (global::System.IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
			{
				// Already bound to a Java object, so no second one is created.
				if (((global::Java.Lang.Object) this).Handle != global::System.IntPtr.Zero)
					return;

				// The try exists so the finally below runs even if creation throws.
				try {
					
					// One stack slot for the single constructor argument. It lives only until the
					// method returns and needs no freeing.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// A null marker becomes IntPtr.Zero, which Java receives as null. Otherwise
					// only the marker's raw handle is stored, which is why the marker is kept
					// alive in the finally.
					__args [0] = new global::Java.Interop.JniArgumentValue (((object) _constructor_marker) == null ? global::System.IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					// Creation uses the Kotlin DefaultConstructorMarker signature, the only
					// creating constructor this wrapper exposes for the Companion.
					global::Java.Interop.JniObjectReference __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					// Binds the wrapper and takes over the returned local reference.
					SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
					// Completes creation with the same signature and argument array as the start
					// call.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper reachable until the JNI calls above are done.
					// Without this, the collector could reclaim it while __args still holds only
					// its raw handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils.Companion']/method[@name='getDateReadFormat' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "AOT004:Transforming method overrides for AOT compilation is not implemented", Justification = "https://github.com/java-interop/java-interop/issues/1162")]
			public unsafe global::Java.Text.DateFormat DateReadFormat {
				// Binds the getter to the Java method getDateReadFormat, which takes no arguments
				// and returns java.text.DateFormat.
				[global::Android.Runtime.Register ("getDateReadFormat", "()Ljava/text/DateFormat;", "")]
				get {
					// Key made of the method name plus its JNI signature, which _members uses to
					// find the Java method; both parts must match the Java declaration.
					const string __id = "getDateReadFormat.()Ljava/text/DateFormat;";
					// Calls the Companion's own implementation non-virtually with no arguments,
					// then wraps the returned local reference and takes it over. Nothing is stored
					// on the managed side, so each read calls into Java again.
					return global::Java.Lang.Object.GetObject<global::Java.Text.DateFormat>(_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils.Companion']/method[@name='getDateWriteFormat' and count(parameter)=0]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "AOT004:Transforming method overrides for AOT compilation is not implemented", Justification = "https://github.com/java-interop/java-interop/issues/1162")]
			public unsafe global::Java.Text.DateFormat DateWriteFormat {
				// Binds the getter to getDateWriteFormat, with the same no-argument DateFormat
				// signature as DateReadFormat.
				[global::Android.Runtime.Register ("getDateWriteFormat", "()Ljava/text/DateFormat;", "")]
				get {
					// Differs from DateReadFormat's key only in the method name.
					const string __id = "getDateWriteFormat.()Ljava/text/DateFormat;";
					// Same path as DateReadFormat: a non-virtual call, then a wrapper that takes
					// over the local reference, with no managed caching.
					return global::Java.Lang.Object.GetObject<global::Java.Text.DateFormat>(_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils.Companion']/method[@name='formatDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "AOT004:Transforming method overrides for AOT compilation is not implemented", Justification = "https://github.com/java-interop/java-interop/issues/1162")]
			[global::Android.Runtime.Register ("formatDate", "(Ljava/lang/String;)Ljava/lang/String;", "")]
			public unsafe string FormatDate (string? date)
			{
				// Signature takes one java.lang.String and returns a java.lang.String.
				const string __id = "formatDate.(Ljava/lang/String;)Ljava/lang/String;";
				// Creates a Java string local reference for date; a null date gives a zero handle,
				// which Java sees as null.
				var native_date = global::Android.Runtime.JNIEnv.NewString (date);
				// The finally below releases that reference even if the Java call throws.
				try {
					// One stack slot holds the single argument.
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// Stores the string handle as that argument.
					__args [0] = new global::Java.Interop.JniArgumentValue (native_date);
					// Non-virtual call into the Companion's formatDate; the result is a local
					// reference to a Java string.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Copies the Java string into a .NET string and, through TransferLocalRef,
					// releases the returned local reference.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the argument reference. JNI local references are limited, so
					// repeated calls without this, for example in a loop, could exhaust the table.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_date);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils.Companion']/method[@name='getTimeByDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "AOT004:Transforming method overrides for AOT compilation is not implemented", Justification = "https://github.com/java-interop/java-interop/issues/1162")]
			[global::Android.Runtime.Register ("getTimeByDate", "(Ljava/lang/String;)Ljava/lang/Long;", "")]
			public unsafe global::Java.Lang.Long? GetTimeByDate (string? date)
			{
				// Signature returns a boxed java.lang.Long, so the result can be null instead of a
				// primitive long.
				const string __id = "getTimeByDate.(Ljava/lang/String;)Ljava/lang/Long;";
				// Java string local reference for the argument, created the same way as in
				// FormatDate.
				var native_date = global::Android.Runtime.JNIEnv.NewString (date);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_date);
					// Non-virtual call into getTimeByDate, returning a local reference to a Long
					// or a zero handle.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
					// Wraps the returned Long and takes over its local reference; a zero handle
					// comes back as null.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Long>(__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
					// Releases the argument string, as FormatDate does.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_date);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity']/class[@name='DateUtils.Companion']/method[@name='isValidDate' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with 'RequiresUnreferencedCodeAttribute' require dynamic access otherwise can break functionality when trimming application code", Justification = "https://github.com/java-interop/java-interop/issues/1211")]
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("AOT", "AOT004:Transforming method overrides for AOT compilation is not implemented", Justification = "https://github.com/java-interop/java-interop/issues/1162")]
			[global::Android.Runtime.Register ("isValidDate", "(Ljava/lang/String;)Z", "")]
			public unsafe bool IsValidDate (string? date)
			{
				// Signature returns a primitive boolean (Z).
				const string __id = "isValidDate.(Ljava/lang/String;)Z";
				// Argument string conversion, as in the other two methods.
				var native_date = global::Android.Runtime.JNIEnv.NewString (date);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_date);
					// The boolean comes back as a plain value, so there is no returned reference
					// to wrap or release; only the argument needs deleting.
					var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
					return __rm;
				} finally {
					// Releases the argument string whether or not the call threw.
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_date);
				}
			}

		}
	}
}
