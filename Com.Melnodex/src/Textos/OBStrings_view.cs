/*
 * Exposes Java enum types from the com.melnodex.textos package to .NET as Java.Lang.Enum
 * subclasses nested under OBStrings.View: End, Error with its nested Description, Help with its
 * nested Passport, and Certificate.InfoLabel, which offers only Values. Each class reaches Java
 * through a static JniPeerMembers table keyed by its JNI class name. Static properties read one
 * enum constant each and wrap the returned reference. Text forwards to the Java getText/setText
 * pair, and ValueOf and Values call the Java static methods of the same names. Apart from those
 * member tables nothing is kept on the managed side, so every constant read crosses JNI again
 * instead of coming from a cache.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Textos
{
	public sealed partial class OBStrings : global::Java.Lang.Object
	{
		public sealed partial class View : global::Java.Lang.Object
		{
			public sealed partial class Certificate : global::Java.Lang.Enum
			{
				public sealed partial class InfoLabel : global::Java.Lang.Enum {
					/// <summary>
					/// Ties the JNI class name (nested levels joined with '$') to this managed
					/// type, so the static method call below resolves against that Java class; a
					/// mismatch in this string would make member lookups fail at run time.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$view$certificate$infoLabel", typeof (InfoLabel));

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.certificate.infoLabel']/method[@name='values' and count(parameter)=0]"
					[Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$certificate$infoLabel;", "")]
					public unsafe static global::Com.Melnodex.Textos.OBStrings.View.Certificate.InfoLabel[] Values ()
					{
						// Calls the Java static values() method. The JNI signature string says it
						// takes no arguments and returns an array of this enum. JNIEnv.GetArray
						// turns the Java array into a managed InfoLabel[] with one wrapper per
						// element. TransferLocalRef hands the array's local reference to GetArray
						// to release, so repeated calls do not pile up local references.
						return (global::Com.Melnodex.Textos.OBStrings.View.Certificate.InfoLabel[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/melnodex/textos/OBStrings$view$certificate$infoLabel;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Textos.OBStrings.View.Certificate.InfoLabel));
					}
				}
			}

			[global::Android.Runtime.Register("com/melnodex/textos/OBStrings$view$end", DoNotGenerateAcw = true)]
			public sealed partial class End : global::Java.Lang.Enum
			{
				/// <summary>
				/// Member table for End, keyed by the JNI name of the Java class; all static field
				/// reads, instance calls and static calls in End go through it.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$view$end", typeof(End));

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.end']/field[@name='button']"
				[Register("button")]
				public static global::Com.Melnodex.Textos.OBStrings.View.End Button
				{
					get
					{
						// Reads the static field button, whose lookup key joins the Java field
						// name and its JNI type signature with a dot. GetObject wraps the returned
						// reference as an End, taking over the local reference because of
						// TransferLocalRef. No value is cached, so each access makes a new JNI
						// field read.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.End>(_members.StaticFields.GetObjectValue("button.Lcom/melnodex/textos/OBStrings$view$end;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.end']/field[@name='description']"
				[Register("description")]
				public static global::Com.Melnodex.Textos.OBStrings.View.End Description
				{
					get
					{
						// Same read pattern as Button, for the description constant; only the
						// field name in the key differs.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.End>(_members.StaticFields.GetObjectValue("description.Lcom/melnodex/textos/OBStrings$view$end;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.end']/field[@name='title']"
				[Register("title")]
				public static global::Com.Melnodex.Textos.OBStrings.View.End Title
				{
					get
					{
						// Same read pattern for the title constant; the signature part of the key
						// must stay in step with the Java field's declared type or the lookup
						// fails.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.End>(_members.StaticFields.GetObjectValue("title.Lcom/melnodex/textos/OBStrings$view$end;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Raw JNI handle of the Java class, taken from the peer type held by _members.
				/// `new` hides the inherited member of the same name, so code inside End that uses
				/// class_ref gets End's class and not that of a base type.
				/// </summary>
				internal static new nint class_ref
				{
					get
					{
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Hands the base Java.Lang.Object this class's member table, so inherited calls
				/// are resolved against End's Java class and not a base class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers
				{
					get
					{
						return _members;
					}
				}

				/// <summary>
				/// Class handle used together with ThresholdType by the binding runtime when it
				/// decides how to dispatch calls on an instance. It comes from the same _members
				/// table as class_ref, so both report the same Java class.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle is JniIdentityHashToken")]
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override nint ThresholdClass
				{
					get
					{
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Managed type paired with ThresholdClass; it is the type passed when _members was
				/// built, i.e. End.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2072:DynamicallyAccessedMembers", Justification = "ThresholdType already has the DynamicallyAccessedMembers attribute at the class level"), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType is always referenced"), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "_members.ManagedPeerType is always referenced")]
				protected override global::System.Type ThresholdType
				{
					get
					{
						return _members.ManagedPeerType;
					}
				}

				/// <summary>
				/// Used by the runtime to wrap an existing Java object as End. transfer says
				/// whether the passed reference is taken over, copied or left to the caller; the
				/// body adds nothing, so all handle bookkeeping happens in the base constructor.
				/// </summary>
				internal End(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
				{
				}

				/// <summary>
				/// Instance text for one End constant, read and written through the Java
				/// getText/setText methods on the object this wrapper points to.
				/// </summary>
				public unsafe string Text
				{
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.end']/method[@name='getText' and count(parameter)=0]"
					[Register("getText", "()Ljava/lang/String;", "")]
					get
					{
						// InvokeNonvirtualObjectMethod calls getText on this exact Java class
						// without virtual dispatch, with no arguments (null). JNIEnv.GetString
						// copies the returned Java string into a .NET string and, with
						// TransferLocalRef, frees the local reference afterwards.
						return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
					}
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.end']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Register("setText", "(Ljava/lang/String;)V", "")]
					set
					{
						// Creates a Java string from value as a local reference. It must exist
						// before the call because JNI arguments are Java references, not .NET
						// strings.
						IntPtr native_value = JNIEnv.NewString(value);
						try
						{
							// One-slot argument buffer on the stack, matching the single String
							// parameter in the setText signature; it lives only until the setter
							// returns, which is long enough because the call is synchronous.
							JniArgumentValue* __args = stackalloc JniArgumentValue[1];
							__args[0] = new JniArgumentValue(native_value);
							// Calls setText non-virtually on this object, passing the Java string
							// as the only argument.
							_members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, __args);
						}
						finally
						{
							// Runs even if setText throws, so the Java string's local reference is
							// always released; without this, repeated sets in a long loop could
							// fill the thread's local reference table.
							JNIEnv.DeleteLocalRef(native_value);
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.end']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$end;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.View.End ValueOf(string p0)
				{
					// Turns the name argument into a Java string local reference for the valueOf
					// call.
					IntPtr native_p0 = JNIEnv.NewString(p0);
					try
					{
						JniArgumentValue* __args = stackalloc JniArgumentValue[1];
						__args[0] = new JniArgumentValue(native_p0);
						// Calls the Java static valueOf, which looks up the constant whose name
						// equals p0. For example, "button" reaches the same Java constant that
						// Button reads. A name with no matching constant makes Java's enum valueOf
						// throw, and that error comes out of this call.
						var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$end;", __args);
						// Wraps the found constant as End, taking over its local reference; this
						// runs before the finally block, so the argument string is released only
						// after the result is wrapped.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.End>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
					finally
					{
						// Frees the argument string on both the success path and the exception
						// path.
						JNIEnv.DeleteLocalRef(native_p0);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.end']/method[@name='values' and count(parameter)=0]"
				[Register("values", "()[Lcom/melnodex/textos/OBStrings$view$end;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.View.End[] Values()
				{
					// Same shape as InfoLabel.Values: fetches the Java values() array and converts
					// it to a managed End[]. The length and order follow the Java class, not the
					// three properties bound above.
					return (global::Com.Melnodex.Textos.OBStrings.View.End[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/textos/OBStrings$view$end;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Textos.OBStrings.View.End));
				}
			}

			[global::Android.Runtime.Register("com/melnodex/textos/OBStrings$view$error", DoNotGenerateAcw = true)]
			public sealed partial class Error : global::Java.Lang.Enum
			{
				/// <summary>
				/// Member table for Error, keyed by its JNI class name; used by every member of
				/// Error. Description declares its own table.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$view$error", typeof(Error));

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error']/field[@name='lastRetryButton']"
				[Register("lastRetryButton")]
				public static global::Com.Melnodex.Textos.OBStrings.View.Error LastRetryButton
				{
					get
					{
						// Reads the lastRetryButton constant using the key made of the field name
						// plus Error's type signature, and wraps it as Error with the local
						// reference taken over.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error>(_members.StaticFields.GetObjectValue("lastRetryButton.Lcom/melnodex/textos/OBStrings$view$error;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error']/field[@name='retryButton']"
				[Register("retryButton")]
				public static global::Com.Melnodex.Textos.OBStrings.View.Error RetryButton
				{
					get
					{
						// Same read pattern for retryButton.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error>(_members.StaticFields.GetObjectValue("retryButton.Lcom/melnodex/textos/OBStrings$view$error;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error']/field[@name='title']"
				[Register("title")]
				public static global::Com.Melnodex.Textos.OBStrings.View.Error Title
				{
					get
					{
						// Same read pattern for title. This is Error's own Title and is separate
						// from End.Title, because the key carries Error's class signature.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error>(_members.StaticFields.GetObjectValue("title.Lcom/melnodex/textos/OBStrings$view$error;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// JNI class handle of Error, taken from its own member table; hides any inherited
				/// class_ref.
				/// </summary>
				internal static new nint class_ref
				{
					get
					{
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Gives the base class Error's table so inherited Java calls resolve against
				/// Error's class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers
				{
					get
					{
						return _members;
					}
				}

				/// <summary>
				/// Error's class handle, paired with ThresholdType for call dispatch; same source
				/// as class_ref.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle is JniIdentityHashToken")]
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override nint ThresholdClass
				{
					get
					{
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Returns Error's managed type as registered in _members.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2072:DynamicallyAccessedMembers", Justification = "ThresholdType already has the DynamicallyAccessedMembers attribute at the class level"), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType is always referenced"), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "_members.ManagedPeerType is always referenced")]
				protected override global::System.Type ThresholdType
				{
					get
					{
						return _members.ManagedPeerType;
					}
				}

				/// <summary>
				/// Wrapping constructor used by the runtime when a Java Error object reaches .NET;
				/// reference ownership is handled entirely by the base constructor according to
				/// transfer.
				/// </summary>
				internal Error(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
				{
				}

				/// <summary>
				/// String text of one Error constant, carried by the Java getText/setText pair.
				/// </summary>
				public unsafe string Text
				{
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error']/method[@name='getText' and count(parameter)=0]"
					[Register("getText", "()Ljava/lang/String;", "")]
					get
					{
						// Non-virtual getText call on this object; the returned Java string is
						// copied to .NET and its local reference freed.
						return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
					}
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Register("setText", "(Ljava/lang/String;)V", "")]
					set
					{
						// Java string for the new text; released in the finally block below.
						IntPtr native_value = JNIEnv.NewString(value);
						try
						{
							JniArgumentValue* __args = stackalloc JniArgumentValue[1];
							__args[0] = new JniArgumentValue(native_value);
							// Calls setText with the single prepared argument.
							_members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, __args);
						}
						finally
						{
							// Always frees the argument's local reference, whether or not setText
							// threw.
							JNIEnv.DeleteLocalRef(native_value);
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$error;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.View.Error ValueOf(string p0)
				{
					// Prepares the constant name as a Java string for valueOf.
					IntPtr native_p0 = JNIEnv.NewString(p0);
					try
					{
						JniArgumentValue* __args = stackalloc JniArgumentValue[1];
						__args[0] = new JniArgumentValue(native_p0);
						// Java static valueOf on Error's class; an unknown name throws from the
						// Java side instead of returning null.
						var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$error;", __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
					finally
					{
						// Releases the name string after the lookup, on every exit path.
						JNIEnv.DeleteLocalRef(native_p0);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error']/method[@name='values' and count(parameter)=0]"
				[Register("values", "()[Lcom/melnodex/textos/OBStrings$view$error;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.View.Error[] Values()
				{
					// Converts the Java values() array to Error[], freeing the array's local
					// reference.
					return (global::Com.Melnodex.Textos.OBStrings.View.Error[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/textos/OBStrings$view$error;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Textos.OBStrings.View.Error));
				}

				[global::Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$error$description", DoNotGenerateAcw=true)]
				public sealed partial class Description : global::Java.Lang.Enum {
					/// <summary>
					/// Separate member table for the nested Description enum, keyed by its
					/// three-level JNI name; inside Description this table hides Error's table, so
					/// all members below target Description's Java class.
					/// </summary>
					static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/textos/OBStrings$view$error$description", typeof (Description));

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='cardBackground']"
					[Register ("cardBackground")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description CardBackground {
						get {
							// Reads the cardBackground constant and wraps it as Description. This
							// property and the twelve after it differ only in the field name in
							// the key.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("cardBackground.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='connectionError']"
					[Register ("connectionError")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description ConnectionError {
						get {
							// Same read for connectionError.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("connectionError.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='documentCheckError']"
					[Register ("documentCheckError")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description DocumentCheckError {
						get {
							// Same read for documentCheckError.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("documentCheckError.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='mrzScanTimeout']"
					[Register ("mrzScanTimeout")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description MrzScanTimeout {
						get {
							// Same read for mrzScanTimeout.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("mrzScanTimeout.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='newDeviceFlowError']"
					[Register ("newDeviceFlowError")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description NewDeviceFlowError {
						get {
							// Same read for newDeviceFlowError.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("newDeviceFlowError.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='nfcReadError']"
					[Register ("nfcReadError")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description NfcReadError {
						get {
							// Same read for nfcReadError.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("nfcReadError.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='permissionsRejected']"
					[Register ("permissionsRejected")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description PermissionsRejected {
						get {
							// Same read for permissionsRejected.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("permissionsRejected.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='selfieBackground']"
					[Register ("selfieBackground")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description SelfieBackground {
						get {
							// Same read for selfieBackground.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("selfieBackground.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='selfieNoFace']"
					[Register ("selfieNoFace")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description SelfieNoFace {
						get {
							// Same read for selfieNoFace.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("selfieNoFace.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='timeoutFacialError']"
					[Register ("timeoutFacialError")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description TimeoutFacialError {
						get {
							// Same read for timeoutFacialError.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("timeoutFacialError.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='videoSelfieConnectionError']"
					[Register ("videoSelfieConnectionError")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description VideoSelfieConnectionError {
						get {
							// Same read for videoSelfieConnectionError.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("videoSelfieConnectionError.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='workflowError']"
					[Register ("workflowError")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description WorkflowError {
						get {
							// Same read for workflowError.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("workflowError.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/field[@name='youngerUser']"
					[Register ("youngerUser")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Error.Description YoungerUser {
						get {
							// Same read for youngerUser, the last of the thirteen constants bound
							// here.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (_members.StaticFields.GetObjectValue ("youngerUser.Lcom/melnodex/textos/OBStrings$view$error$description;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Description's JNI class handle, taken from its own table.
					/// </summary>
					internal static new nint class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					/// <summary>
					/// Supplies Description's table to the base class.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get {
							return _members;
						}
					}

					/// <summary>
					/// Class handle used with ThresholdType during dispatch; same value as
					/// class_ref.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
					protected override nint ThresholdClass {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					/// <summary>
					/// Managed type registered with Description's table.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
					protected override global::System.Type ThresholdType {
						get {
							return _members.ManagedPeerType;
						}
					}

					/// <summary>
					/// Runtime wrapping constructor; ownership of javaReference follows transfer
					/// inside the base constructor.
					/// </summary>
					internal Description (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Unlike the string Text of the other classes, Description's text is a Java
					/// List, exposed as a managed IList.
					/// </summary>
					public unsafe global::System.Collections.Generic.IList<Title> Text {
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/method[@name='getText' and count(parameter)=0]"
						[Register ("getText", "()Ljava/util/List;", "")]
						get {
							// Calls getText (signature returning java.util.List) and wraps the
							// result with JavaList.FromJniHandle, taking over the local reference.
							// Reads and writes on the returned list go to the Java list rather
							// than to a managed copy.
							return global::Android.Runtime.JavaList<Title>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getText.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
						}
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.util.List']]"
						[Register ("setText", "(Ljava/util/List;)V", "")]
						set {
							// Builds a local JNI reference to a Java list for value, so setText
							// can receive it as its single argument.
							IntPtr native_value = global::Android.Runtime.JavaList<Title>.ToLocalJniHandle (value);
							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								__args [0] = new JniArgumentValue (native_value);
								// Non-virtual setText call whose signature takes one
								// java.util.List.
								_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setText.(Ljava/util/List;)V", this, __args);
							} finally {
								// Frees the list's local reference even if setText throws.
								JNIEnv.DeleteLocalRef (native_value);
								// Keeps the managed list reachable until after the Java call and
								// cleanup, so the GC cannot collect it while its JNI handle is
								// still in use.
								global::System.GC.KeepAlive (value);
							}
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$error$description;", "")]
					public static unsafe global::Com.Melnodex.Textos.OBStrings.View.Error.Description ValueOf (string p0)
					{
						// Name argument for Description.valueOf, as a Java string.
						IntPtr native_p0 = JNIEnv.NewString (p0);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_p0);
							// Static valueOf on Description's class; the signature returns
							// Description, not Error.
							var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$error$description;", __args);
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Error.Description> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
							// Releases the name string on every exit path.
							JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.error.description']/method[@name='values' and count(parameter)=0]"
					[Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$error$description;", "")]
					public static unsafe global::Com.Melnodex.Textos.OBStrings.View.Error.Description[] Values ()
					{
						// Converts the Java values() array to Description[]; its length comes from
						// the Java enum, not from the thirteen properties above.
						return (global::Com.Melnodex.Textos.OBStrings.View.Error.Description[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/melnodex/textos/OBStrings$view$error$description;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Textos.OBStrings.View.Error.Description));
					}
				}
			}

			[global::Android.Runtime.Register("com/melnodex/textos/OBStrings$view$help", DoNotGenerateAcw = true)]
			public sealed partial class Help : global::Java.Lang.Enum
			{
				/// <summary>
				/// Member table for Help, keyed by Help's JNI class name.
				/// </summary>
				static readonly JniPeerMembers _members = new XAPeerMembers("com/melnodex/textos/OBStrings$view$help", typeof(Help));

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help']/field[@name='button']"
				[Register("button")]
				public static global::Com.Melnodex.Textos.OBStrings.View.Help Button
				{
					get
					{
						// Reads Help's button constant; the type signature in the key separates it
						// from End.Button.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Help>(_members.StaticFields.GetObjectValue("button.Lcom/melnodex/textos/OBStrings$view$help;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Help's JNI class handle from its own table.
				/// </summary>
				internal static new nint class_ref
				{
					get
					{
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Supplies Help's table to the base class.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers
				{
					get
					{
						return _members;
					}
				}

				/// <summary>
				/// Class handle used with ThresholdType during dispatch.
				/// </summary>
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle is JniIdentityHashToken")]
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				protected override nint ThresholdClass
				{
					get
					{
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				/// <summary>
				/// Managed type registered with Help's table.
				/// </summary>
				[global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
				[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2072:DynamicallyAccessedMembers", Justification = "ThresholdType already has the DynamicallyAccessedMembers attribute at the class level"), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType is always referenced"), global::System.Diagnostics.CodeAnalysis.SuppressMessage("Trimming", "IL3050:RequiresDynamicCode", Justification = "_members.ManagedPeerType is always referenced")]
				protected override global::System.Type ThresholdType
				{
					get
					{
						return _members.ManagedPeerType;
					}
				}

				/// <summary>
				/// Runtime wrapping constructor; reference ownership is handled by the base
				/// constructor per transfer.
				/// </summary>
				internal Help(nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
				{
				}

				/// <summary>
				/// Text of one Help constant, read and written through Java getText/setText.
				/// </summary>
				public unsafe string Text
				{
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help']/method[@name='getText' and count(parameter)=0]"
					[Register("getText", "()Ljava/lang/String;", "")]
					get
					{
						// Non-virtual getText; the result is copied to a .NET string and its local
						// reference freed.
						return JNIEnv.GetString(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
					}
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Register("setText", "(Ljava/lang/String;)V", "")]
					set
					{
						// Java string for the new text, released below.
						IntPtr native_value = JNIEnv.NewString(value);
						try
						{
							JniArgumentValue* __args = stackalloc JniArgumentValue[1];
							__args[0] = new JniArgumentValue(native_value);
							// Calls setText with the one prepared argument.
							_members.InstanceMethods.InvokeNonvirtualVoidMethod("setText.(Ljava/lang/String;)V", this, __args);
						}
						finally
						{
							// Always frees the argument reference, including when setText throws.
							JNIEnv.DeleteLocalRef(native_value);
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$help;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.View.Help ValueOf(string p0)
				{
					// Name argument for Help.valueOf.
					IntPtr native_p0 = JNIEnv.NewString(p0);
					try
					{
						JniArgumentValue* __args = stackalloc JniArgumentValue[1];
						__args[0] = new JniArgumentValue(native_p0);
						// Static valueOf lookup; a name with no constant throws from Java.
						var __rm = _members.StaticMethods.InvokeObjectMethod("valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$help;", __args);
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Help>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
					}
					finally
					{
						// Frees the name string after the lookup.
						JNIEnv.DeleteLocalRef(native_p0);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help']/method[@name='values' and count(parameter)=0]"
				[Register("values", "()[Lcom/melnodex/textos/OBStrings$view$help;", "")]
				public static unsafe global::Com.Melnodex.Textos.OBStrings.View.Help[] Values()
				{
					// Converts the Java values() array to Help[] and releases the array reference.
					return (global::Com.Melnodex.Textos.OBStrings.View.Help[])JNIEnv.GetArray(_members.StaticMethods.InvokeObjectMethod("values.()[Lcom/melnodex/textos/OBStrings$view$help;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Com.Melnodex.Textos.OBStrings.View.Help));
				}

				[global::Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$help$passport", DoNotGenerateAcw=true)]
				public sealed partial class Passport : global::Java.Lang.Enum {

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help.passport']/field[@name='description1']"
					[Register ("description1")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Help.Passport Description1 {
						get {
							// Reads the description1 constant using a key whose type part is
							// Passport's JNI signature, and wraps it as Passport.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Help.Passport> (_members.StaticFields.GetObjectValue ("description1.Lcom/melnodex/textos/OBStrings$view$help$passport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help.passport']/field[@name='description2']"
					[Register ("description2")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Help.Passport Description2 {
						get {
							// Same read for description2.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Help.Passport> (_members.StaticFields.GetObjectValue ("description2.Lcom/melnodex/textos/OBStrings$view$help$passport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help.passport']/field[@name='description3']"
					[Register ("description3")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Help.Passport Description3 {
						get {
							// Same read for description3.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Help.Passport> (_members.StaticFields.GetObjectValue ("description3.Lcom/melnodex/textos/OBStrings$view$help$passport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help.passport']/field[@name='description4']"
					[Register ("description4")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Help.Passport Description4 {
						get {
							// Same read for description4.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Help.Passport> (_members.StaticFields.GetObjectValue ("description4.Lcom/melnodex/textos/OBStrings$view$help$passport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help.passport']/field[@name='title']"
					[Register ("title")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Help.Passport Title {
						get {
							// Same read for title, with Passport's signature in the key.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Help.Passport> (_members.StaticFields.GetObjectValue ("title.Lcom/melnodex/textos/OBStrings$view$help$passport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					/// <summary>
					/// JNI class handle taken from the peer type of the _members table in scope.
					/// </summary>
					internal static new nint class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					/// <summary>
					/// Supplies the _members table in scope to the base class.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						get {
							return _members;
						}
					}

					/// <summary>
					/// Class handle paired with ThresholdType during dispatch.
					/// </summary>
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.JniPeerType.PeerReference.Handle is JniIdentityHashToken")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
					protected override nint ThresholdClass {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}

					/// <summary>
					/// Managed peer type from the same table.
					/// </summary>
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2072:DynamicallyAccessedMembers", Justification = "ThresholdType already has the DynamicallyAccessedMembers attribute at the class level"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "_members.ManagedPeerType is always referenced"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL3050:RequiresDynamicCode", Justification = "_members.ManagedPeerType is always referenced")]
					protected override global::System.Type ThresholdType {
						get {
							return _members.ManagedPeerType;
						}
					}

					/// <summary>
					/// Runtime wrapping constructor; transfer decides reference ownership in the
					/// base constructor.
					/// </summary>
					internal Passport (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// String text of one Passport constant through Java getText/setText.
					/// </summary>
					public unsafe string Text {
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help.passport']/method[@name='getText' and count(parameter)=0]"
						[Register ("getText", "()Ljava/lang/String;", "")]
						get {
							// Non-virtual getText; the Java string is copied to .NET and its local
							// reference freed.
							return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
						}
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.help.passport']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
						[Register ("setText", "(Ljava/lang/String;)V", "")]
						set {
							// Java string for the new value; the finally block releases it.
							IntPtr native_value = JNIEnv.NewString (value);
							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								__args [0] = new JniArgumentValue (native_value);
								// Calls setText with the single argument.
								_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setText.(Ljava/lang/String;)V", this, __args);
							} finally {
								// Frees the argument reference on both normal and exceptional
								// exit.
								JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}
				}
			}
		}
	}
}
