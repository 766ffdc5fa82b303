/*
 * Exposes Java enum classes nested under OBStrings$view to C# through JNI, so managed code can
 * fetch each enum constant, look a constant up by its Java name, list all constants, and read or
 * replace the text each constant carries. Each wrapper class works through one JniPeerMembers
 * table keyed on its Java class name. Its static properties read the matching Java static field,
 * ValueOf and Values call the Java enum's static methods, and Text calls getText and setText on
 * the wrapped Java object. Results come back as JNI local references whose ownership passes to the
 * call that wraps them, and Java strings created for arguments are released in finally blocks.
 * Nullable annotations are switched off for the whole file, so strings and wrappers flow without
 * null warnings.
 */
#nullable disable

using System;

namespace Com.Melnodex.Textos {
	public sealed partial class OBStrings {
		public sealed partial class View {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.passport']"
			[Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$passport", DoNotGenerateAcw=true)]
			public sealed partial class Passport : Java.Lang.Enum {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.passport']/field[@name='title']"
				[Android.Runtime.Register ("title")]
				public static OBStrings.View.Passport Title {
					get {
						// The id joins the Java field name and its JNI type descriptor with a dot:
						// here field title of type com.melnodex.textos.OBStrings$view$passport,
						// where each $ separates a nested class from the class that contains it.
						const string __id = "title.Lcom/melnodex/textos/OBStrings$view$passport;";

						// The getter keeps no managed copy, so every access asks the JVM for the
						// static field again and receives a new local reference.
						var __v = _members.StaticFields.GetObjectValue (__id);
						// TransferLocalRef hands ownership of the local reference to GetObject,
						// which frees it after binding it to a managed wrapper, so this code must
						// not delete __v.Handle itself.
						return Java.Lang.Object.GetObject<OBStrings.View.Passport> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Gives the raw jclass handle that _members resolved for this Java class; being
				/// internal, it is reachable only from this assembly.
				/// </summary>
				internal static IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
				[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
				public override Java.Interop.JniPeerMembers JniPeerMembers {
					// Overriding this makes the base class use this type's member table, keyed on
					// the Java enum class, instead of the table for java.lang.Enum.
					get { return _members; }
				}

				[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
				[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					// ThresholdClass and ThresholdType tell the runtime which Java class and which
					// managed type this binding stands for; both come from the same _members
					// table, so they always name a matching pair.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
				[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
				protected override Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Used when GetObject wraps a Java reference returned from JNI; transfer says
				/// whether the new wrapper takes over that reference or leaves it with the caller.
				/// It is internal, so other assemblies obtain instances only through the static
				/// properties, ValueOf and Values.
				/// </summary>
				internal Passport (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}
			}

			public sealed partial class NfcCapture {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcCapture;", "")]
				public static unsafe OBStrings.View.NfcCapture ValueOf (string p0)
				{
					// The JNI signature (Ljava/lang/String;)L…; reads as one String parameter
					// returning this enum type; it must match the Java method exactly, or the
					// lookup by name and signature fails.
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcCapture;";
					// Creates a Java string copy of p0 as a local reference that this method owns;
					// it is created before the try so the finally block only deletes a reference
					// that actually exists.
					IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
					try {
						// stackalloc keeps the single argument slot on the stack for the length of
						// the call, which is why the method is unsafe; the slot count must equal
						// the parameter count in the signature.
						Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
						__args [0] = new Java.Interop.JniArgumentValue (native_p0);
						// Calls the static valueOf of the Java nfcCapture class with the one
						// argument; a Java exception thrown there propagates out of this call
						// after the finally block has run.
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					} finally {
						// Freeing the argument string in finally returns its slot in the thread's
						// bounded JNI local reference table whether or not valueOf threw, which
						// matters when ValueOf is called in a loop.
						Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture']/method[@name='values' and count(parameter)=0]"
				[Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$nfcCapture;", "")]
				public static unsafe OBStrings.View.NfcCapture[] Values ()
				{
					// The descriptor ()[L…; means no parameters and an array of this enum type as
					// the result.
					const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$nfcCapture;";
					// With no parameters, null stands in for the argument pointer.
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// GetArray converts the Java array into a managed array whose elements are
					// wrapped as this type, and TransferLocalRef lets it free the array reference
					// afterwards; Java's values returns constants in declaration order, so the
					// managed array keeps that order.
					return (OBStrings.View.NfcCapture[]) Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.NfcCapture));
				}

				/// <summary>
				/// One member table per Java class: the JNI name must match the Java binary name
				/// exactly, and the typeof ties it to this wrapper type. ValueOf and Values above
				/// resolve through it, and as a static readonly field it is built once when the
				/// type is initialised.
				/// </summary>
				private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/melnodex/textos/OBStrings$view$nfcCapture", typeof (OBStrings.View.NfcCapture));

				// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']"
				[Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$nfcCapture$readerModal", DoNotGenerateAcw=true)]
				public sealed class ReaderModal : Java.Lang.Enum {
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='connectionError']"
					[Android.Runtime.Register ("connectionError")]
					public static OBStrings.View.NfcCapture.ReaderModal ConnectionError {
						get {
							// Same id layout as the other static fields: Java field
							// connectionError, typed as the readerModal enum whose binary name
							// nests it inside nfcCapture, view and OBStrings.
							const string __id = "connectionError.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							// Static field reads need no instance, so the lookup goes through
							// StaticFields of readerModal's own table, not the table of the
							// enclosing nfcCapture class.
							var __v = _members.StaticFields.GetObjectValue (__id);
							// A Java enum constant is a single object, so every call wraps the
							// same Java object, even though a new local reference is read each
							// time.
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='invalidMRZ']"
					[Android.Runtime.Register ("invalidMRZ")]
					public static OBStrings.View.NfcCapture.ReaderModal InvalidMRZ {
						get {
							// Java field names are case-sensitive, so the id must keep invalidMRZ
							// exactly as the Java class spells it, whatever the C# property is
							// called.
							const string __id = "invalidMRZ.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='keepDocumentCloser']"
					[Android.Runtime.Register ("keepDocumentCloser")]
					public static OBStrings.View.NfcCapture.ReaderModal KeepDocumentCloser {
						get {
							// Every constant property repeats this read-and-wrap pattern and
							// differs only in the field name inside the id; a typo there compiles
							// fine and only shows up when the field lookup runs.
							const string __id = "keepDocumentCloser.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='moreThanOneTagFound']"
					[Android.Runtime.Register ("moreThanOneTagFound")]
					public static OBStrings.View.NfcCapture.ReaderModal MoreThanOneTagFound {
						get {
							const string __id = "moreThanOneTagFound.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='reading']"
					[Android.Runtime.Register ("reading")]
					public static OBStrings.View.NfcCapture.ReaderModal Reading {
						get {
							// The C# name Reading maps to the Java field reading through the
							// Register attribute; ValueOf("reading") finds the same constant by
							// name.
							const string __id = "reading.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='responseError']"
					[Android.Runtime.Register ("responseError")]
					public static OBStrings.View.NfcCapture.ReaderModal ResponseError {
						get {
							const string __id = "responseError.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='success']"
					[Android.Runtime.Register ("success")]
					public static OBStrings.View.NfcCapture.ReaderModal Success {
						get {
							const string __id = "success.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='tagNoValid']"
					[Android.Runtime.Register ("tagNoValid")]
					public static OBStrings.View.NfcCapture.ReaderModal TagNoValid {
						get {
							// The lookup uses the id string, not the C# property name, so renaming
							// the property leaves the binding intact while editing tagNoValid in
							// the id breaks it.
							const string __id = "tagNoValid.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/field[@name='verifyingDocument']"
					[Android.Runtime.Register ("verifyingDocument")]
					public static OBStrings.View.NfcCapture.ReaderModal VerifyingDocument {
						get {
							const string __id = "verifyingDocument.Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Handle for the readerModal class, distinct from the nfcCapture handle,
					/// because nested Java classes are separate classes at the JNI level.
					/// </summary>
					internal static IntPtr class_ref {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					public override Java.Interop.JniPeerMembers JniPeerMembers {
						// Gives the base class readerModal's own table, so instance calls such as
						// getText resolve on readerModal.
						get { return _members; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					protected override Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Only wraps an existing handle, so no new Java enum constant is ever created
					/// from C#; instances come from field reads, valueOf or values.
					/// </summary>
					internal ReaderModal (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Each access crosses into Java: the getter calls getText and the setter calls
					/// setText on the wrapped constant. Because the constant is one shared Java
					/// object, whatever setText changes there is seen by every caller reading that
					/// constant, from C# or from Java.
					/// </summary>
					public unsafe string Text {
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/method[@name='getText' and count(parameter)=0]"
						[Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
						get  {
							// getText takes no arguments, so null is passed as the argument
							// pointer below.
							const string __id = "getText.()Ljava/lang/String;";


							try {
								// Nonvirtual invocation calls the getText declared on readerModal
								// without a virtual lookup. GetString converts the returned Java
								// string to a managed string and, with TransferLocalRef, frees the
								// local reference in the same step.
								return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
							} finally {
							}
						}
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
						[Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
						set  {
							// The signature (Ljava/lang/String;)V means one String argument and no
							// result.
							const string __id = "setText.(Ljava/lang/String;)V";

							// value is copied into a new Java string that this setter owns until
							// the finally block deletes it; if Java keeps the string, it holds its
							// own reference, so deleting the local one does not affect it.
							IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
							try {
								Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
								__args [0] = new Java.Interop.JniArgumentValue (native_value);
								// The void call returns nothing to release; any exception from
								// setText propagates once the finally block has run.
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;", "")]
					public static unsafe OBStrings.View.NfcCapture.ReaderModal ValueOf (string p0)
					{
						// Lookup by name: Java enum valueOf requires an exact, case-sensitive
						// match, so ValueOf("success") returns the same constant as the Success
						// property, while ValueOf("Success") makes Java throw
						// IllegalArgumentException back to the caller.
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";
						IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
						try {
							Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
							__args [0] = new Java.Interop.JniArgumentValue (native_p0);
							var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.ReaderModal> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						} finally {
							// Released here rather than right after the call, so the release still
							// happens when valueOf throws.
							Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.readerModal']/method[@name='values' and count(parameter)=0]"
					[Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;", "")]
					public static unsafe OBStrings.View.NfcCapture.ReaderModal[] Values ()
					{
						// Returns all readerModal constants in Java declaration order; each call
						// asks Java again and builds a new managed array, so changing its slots
						// does not affect the enum.
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$nfcCapture$readerModal;";
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
						return (OBStrings.View.NfcCapture.ReaderModal[]) Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.NfcCapture.ReaderModal));
					}

					/// <summary>
					/// Keyed on the nested binary name OBStrings$view$nfcCapture$readerModal; it is
					/// independent of the nfcCapture table declared earlier, and every accessor in
					/// this class goes through it.
					/// </summary>
					private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/melnodex/textos/OBStrings$view$nfcCapture$readerModal", typeof (OBStrings.View.NfcCapture.ReaderModal));
				}

				// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']"
				[Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps", DoNotGenerateAcw=true)]
				public sealed class NfcSteps : Java.Lang.Enum {
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/field[@name='accessControl']"
					[Android.Runtime.Register ("accessControl")]
					public static OBStrings.View.NfcCapture.NfcSteps AccessControl {
						get {
							// Field accessControl, typed as the nfcSteps enum nested inside
							// nfcCapture alongside readerModal.
							const string __id = "accessControl.Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							// The field's local reference is consumed by GetObject, which returns
							// the wrapper for that constant.
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.NfcSteps> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/field[@name='chipVerify']"
					[Android.Runtime.Register ("chipVerify")]
					public static OBStrings.View.NfcCapture.NfcSteps ChipVerify {
						get {
							const string __id = "chipVerify.Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.NfcSteps> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/field[@name='facePicture']"
					[Android.Runtime.Register ("facePicture")]
					public static OBStrings.View.NfcCapture.NfcSteps FacePicture {
						get {
							const string __id = "facePicture.Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.NfcSteps> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/field[@name='personalData']"
					[Android.Runtime.Register ("personalData")]
					public static OBStrings.View.NfcCapture.NfcSteps PersonalData {
						get {
							const string __id = "personalData.Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.NfcSteps> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Handle of the nfcSteps Java class, taken from its own member table.
					/// </summary>
					internal static IntPtr class_ref {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					public override Java.Interop.JniPeerMembers JniPeerMembers {
						// Points the base class at the nfcSteps table, so inherited behaviour
						// looks up members on nfcSteps rather than on java.lang.Enum.
						get { return _members; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					protected override Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Wraps an existing nfcSteps reference handed over by GetObject or GetArray;
					/// transfer decides who owns that reference afterwards.
					/// </summary>
					internal NfcSteps (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Same get/set bridge as in readerModal, but the ids resolve against the
					/// nfcSteps table, so the calls reach nfcSteps.getText and nfcSteps.setText.
					/// </summary>
					public unsafe string Text {
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/method[@name='getText' and count(parameter)=0]"
						[Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
						get  {
							const string __id = "getText.()Ljava/lang/String;";


							try {
								// The returned Java string reference is converted and freed in one
								// step by GetString.
								return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
							} finally {
							}
						}
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
						[Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
						set  {
							const string __id = "setText.(Ljava/lang/String;)V";

							// The Java string is created before the try, so the finally block only
							// deletes a reference that was actually created.
							IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
							try {
								Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
								__args [0] = new Java.Interop.JniArgumentValue (native_value);
								// Called nonvirtually on this constant with the single string
								// argument.
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;", "")]
					public static unsafe OBStrings.View.NfcCapture.NfcSteps ValueOf (string p0)
					{
						// Resolves a constant from its Java name; for example
						// ValueOf("chipVerify") returns the constant the ChipVerify property also
						// reads, and ValueOf("ChipVerify") fails in Java because the match is
						// case-sensitive.
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;";
						IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
						try {
							Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
							__args [0] = new Java.Interop.JniArgumentValue (native_p0);
							var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcCapture.NfcSteps> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						} finally {
							Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcCapture.nfcSteps']/method[@name='values' and count(parameter)=0]"
					[Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;", "")]
					public static unsafe OBStrings.View.NfcCapture.NfcSteps[] Values ()
					{
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps;";
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
						// Elements are wrapped as NfcSteps, so callers can use Text on each one
						// without casting.
						return (OBStrings.View.NfcCapture.NfcSteps[]) Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.NfcCapture.NfcSteps));
					}

					/// <summary>
					/// Member table for nfcSteps; all field reads, Text calls, ValueOf and Values
					/// in this class use it.
					/// </summary>
					private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/melnodex/textos/OBStrings$view$nfcCapture$nfcSteps", typeof (OBStrings.View.NfcCapture.NfcSteps));
				}
			}

			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo']"
			[Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$nfcInfo", DoNotGenerateAcw=true)]
			public sealed class NfcInfo : Java.Lang.Enum {
				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo']/field[@name='button']"
				[Android.Runtime.Register ("button")]
				public static OBStrings.View.NfcInfo Button {
					get {
						// Field button of the nfcInfo enum, which is nested directly in view
						// rather than in nfcCapture.
						const string __id = "button.Lcom/melnodex/textos/OBStrings$view$nfcInfo;";

						var __v = _members.StaticFields.GetObjectValue (__id);
						return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo']/field[@name='title']"
				[Android.Runtime.Register ("title")]
				public static OBStrings.View.NfcInfo Title {
					get {
						// Both NfcInfo and the outer Passport declare a Title property, but they
						// read different Java fields because the type descriptor in each id names
						// a different class.
						const string __id = "title.Lcom/melnodex/textos/OBStrings$view$nfcInfo;";

						var __v = _members.StaticFields.GetObjectValue (__id);
						return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Handle of the nfcInfo class itself, separate from that of its nested passport
				/// enum.
				/// </summary>
				internal static IntPtr class_ref {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
				[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
				public override Java.Interop.JniPeerMembers JniPeerMembers {
					// Hands the base class the nfcInfo table, not the table of the nested Passport
					// class below.
					get { return _members; }
				}

				[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
				[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
				protected override IntPtr ThresholdClass {
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
				[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
				protected override Type ThresholdType {
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Wrapping constructor for nfcInfo references; like the others, it only binds an
				/// existing Java handle.
				/// </summary>
				internal NfcInfo (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Text reads and writes through getText and setText on the nfcInfo constant, so a
				/// value set on Button, for example, belongs to that one shared Java object.
				/// </summary>
				public unsafe string Text {
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo']/method[@name='getText' and count(parameter)=0]"
					[Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
					get  {
						const string __id = "getText.()Ljava/lang/String;";


						try {
							// The string result is converted to managed form and its local
							// reference released by GetString.
							return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						} finally {
						}
					}
					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
					set  {
						const string __id = "setText.(Ljava/lang/String;)V";

						// value is marshalled to a Java string local reference before the try
						// block, and the finally block always deletes it.
						IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
						try {
							Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
							__args [0] = new Java.Interop.JniArgumentValue (native_value);
							// Nonvirtual call to nfcInfo.setText with the one prepared argument.
							_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
						} finally {
							Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcInfo;", "")]
				public static unsafe OBStrings.View.NfcInfo ValueOf (string p0)
				{
					// ValueOf("title") returns the same constant as Title; a name that matches no
					// declared constant makes Java's valueOf throw IllegalArgumentException.
					const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcInfo;";
					IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
					try {
						Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
						__args [0] = new Java.Interop.JniArgumentValue (native_p0);
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
						return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
					} finally {
						Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
					}
				}

				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo']/method[@name='values' and count(parameter)=0]"
				[Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$nfcInfo;", "")]
				public static unsafe OBStrings.View.NfcInfo[] Values ()
				{
					const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$nfcInfo;";
					var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
					// Produces a managed NfcInfo array in Java declaration order, with button and
					// title among its elements.
					return (OBStrings.View.NfcInfo[]) Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.NfcInfo));
				}

				/// <summary>
				/// Table for nfcInfo; it stays distinct from the one used by the nested Passport
				/// class because the two are separate Java classes.
				/// </summary>
				private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/melnodex/textos/OBStrings$view$nfcInfo", typeof (OBStrings.View.NfcInfo));

				// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']"
				[Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$nfcInfo$passport", DoNotGenerateAcw=true)]
				public sealed class Passport : Java.Lang.Enum {
					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/field[@name='text1']"
					[Android.Runtime.Register ("text1")]
					public static OBStrings.View.NfcInfo.Passport Text1 {
						// Field text1 of the passport enum nested in nfcInfo; the same simple name
						// passport also appears directly under view, and the $nfcInfo$ part of the
						// descriptor keeps the two apart.
						get {
							const string __id = "text1.Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo.Passport> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/field[@name='text2']"
					[Android.Runtime.Register ("text2")]
					public static OBStrings.View.NfcInfo.Passport Text2 {
						get {
							const string __id = "text2.Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo.Passport> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/field[@name='text3']"
					[Android.Runtime.Register ("text3")]
					public static OBStrings.View.NfcInfo.Passport Text3 {
						get {
							const string __id = "text3.Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo.Passport> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/field[@name='text4']"
					[Android.Runtime.Register ("text4")]
					public static OBStrings.View.NfcInfo.Passport Text4 {
						get {
							const string __id = "text4.Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							// Constants text1 to text6 follow one pattern and differ only in the
							// field name inside the id; adding a Java constant here needs a new
							// property whose id and Register name both match it.
							return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo.Passport> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/field[@name='text5']"
					[Android.Runtime.Register ("text5")]
					public static OBStrings.View.NfcInfo.Passport Text5 {
						get {
							const string __id = "text5.Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo.Passport> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/field[@name='text6']"
					[Android.Runtime.Register ("text6")]
					public static OBStrings.View.NfcInfo.Passport Text6 {
						get {
							const string __id = "text6.Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";

							var __v = _members.StaticFields.GetObjectValue (__id);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo.Passport> (__v.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Handle of OBStrings$view$nfcInfo$passport, not of the outer view passport
					/// class.
					/// </summary>
					internal static IntPtr class_ref {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					public override Java.Interop.JniPeerMembers JniPeerMembers {
						// Returns this nested class's table, so base-class lookups target
						// nfcInfo$passport.
						get { return _members; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					protected override IntPtr ThresholdClass {
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
					[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
					protected override Type ThresholdType {
						get { return _members.ManagedPeerType; }
					}

					/// <summary>
					/// Internal wrapping constructor for nfcInfo.passport references; it accepts
					/// only an existing Java handle.
					/// </summary>
					internal Passport (IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Text on these constants goes to nfcInfo$passport's own getText and setText,
					/// resolved through this class's table.
					/// </summary>
					public unsafe string Text {
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/method[@name='getText' and count(parameter)=0]"
						[Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
						get  {
							const string __id = "getText.()Ljava/lang/String;";


							try {
								// GetString takes over the returned reference and yields the
								// managed string.
								return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
							} finally {
							}
						}
						// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/method[@name='setText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
						[Android.Runtime.Register ("setText", "(Ljava/lang/String;)V", "")]
						set  {
							const string __id = "setText.(Ljava/lang/String;)V";

							// The argument string is owned here until the finally block deletes
							// it, even if setText throws.
							IntPtr native_value = Android.Runtime.JNIEnv.NewString (value);
							try {
								Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
								__args [0] = new Java.Interop.JniArgumentValue (native_value);
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
					[Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;", "")]
					public static unsafe OBStrings.View.NfcInfo.Passport ValueOf (string p0)
					{
						// For example ValueOf("text3") returns the constant that Text3 reads,
						// while ValueOf("Text3") makes Java throw because valueOf matches names
						// case-sensitively.
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";
						IntPtr native_p0 = Android.Runtime.JNIEnv.NewString (p0);
						try {
							Java.Interop.JniArgumentValue* __args = stackalloc Java.Interop.JniArgumentValue [1];
							__args [0] = new Java.Interop.JniArgumentValue (native_p0);
							var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							return Java.Lang.Object.GetObject<OBStrings.View.NfcInfo.Passport> (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
						} finally {
							Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.textos']/class[@name='OBStrings.view.nfcInfo.passport']/method[@name='values' and count(parameter)=0]"
					[Android.Runtime.Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;", "")]
					public static unsafe OBStrings.View.NfcInfo.Passport[] Values ()
					{
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$nfcInfo$passport;";
						var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
						// Converts the returned Java array into NfcInfo.Passport wrappers in
						// declaration order, starting from a fresh array on every call.
						return (OBStrings.View.NfcInfo.Passport[]) Android.Runtime.JNIEnv.GetArray (__rm.Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.NfcInfo.Passport));
					}

					/// <summary>
					/// Keyed on OBStrings$view$nfcInfo$passport; it must not be swapped with the
					/// table for OBStrings$view$passport used by the outer Passport class, or field
					/// and method lookups would go to the wrong Java class.
					/// </summary>
					private static readonly Java.Interop.JniPeerMembers _members = new Android.Runtime.XAPeerMembers ("com/melnodex/textos/OBStrings$view$nfcInfo$passport", typeof (OBStrings.View.NfcInfo.Passport));
				}
			}
		}
	}
}
