/*
 * Exposes a group of Java enum classes nested under com/melnodex/textos/OBStrings to managed
 * Android code, each through a C# peer type. Every peer holds one static JniPeerMembers table,
 * keyed by its Java class name. All field reads and method calls go through that table over JNI,
 * found by "name.signature" id strings. Static properties read the enum constants from Java static
 * fields and wrap them as peers. Text forwards to the Java getText and setText on the wrapped
 * constant, and ValueOf and Values call the enum's static lookups. Java enum constants are single
 * shared instances, so any state that setText changes on a constant belongs to that one Java
 * object, not to the managed peer used to reach it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Textos {

	public sealed partial class OBStrings : global::Java.Lang.Object {

		public sealed partial class View : global::Java.Lang.Object {

			public sealed partial class Info : global::Java.Lang.Object {

				public sealed partial class CapturePassport : global::Java.Lang.Enum {

					/// <summary>
					/// Wraps a Java reference that already exists. The transfer value tells the
					/// base class whether this peer takes ownership of the passed handle and must
					/// release it, or has to leave it alone. It is internal, so only this assembly
					/// or the binding runtime builds these peers; callers get instances from
					/// ValueOf or Values.
					/// </summary>
					internal CapturePassport (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// The text lives only on the Java side. Each get or set is a JNI round trip
					/// through _members; nothing is cached in a managed field, so two reads may
					/// differ if Java code changes the value in between.
					/// </summary>
					public unsafe string Text {
						[Register ("getText", "()Ljava/lang/String;", "")]
						get {
							// The id is the Java method name followed by its JNI signature.
							// "()Ljava/lang/String;" means no parameters and a java.lang.String
							// result; _members uses this string to find and cache the method ID.
							const string __id = "getText.()Ljava/lang/String;";

							// The nonvirtual call runs getText as declared on this peer's Java
							// class. With TransferLocalRef, GetString copies the Java string into
							// a managed string and then deletes the returned local reference, so
							// repeated reads do not pile up JNI local references.
							return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle,  JniHandleOwnership.TransferLocalRef);
						}

						[Register ("setText", "(Ljava/lang/String;)V", "")]
						set {
							// "(Ljava/lang/String;)V" reads as one String parameter and a void
							// result.
							const string __id = "setText.(Ljava/lang/String;)V";

							// NewString creates a Java copy of value and returns a local reference
							// to it. This setter owns that reference and has to release it in the
							// finally block below.
							IntPtr native_value = JNIEnv.NewString (value);
							try {
								// Room for the single argument is taken from the stack and
								// disappears when the setter returns, so no heap allocation is
								// made per call.
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								__args [0] = new JniArgumentValue (native_value);
								// The Java string is passed by its local reference, so the call
								// has to finish before the finally block deletes that reference.
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								// This runs even when setText throws, so a failed call still frees
								// the local reference. Local references that are never deleted
								// stay alive until the current native frame ends and can exhaust
								// the JNI local reference table in a loop.
								JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					/// <summary>
					/// Returns the constant whose Java name exactly equals p0; the match is
					/// case-sensitive. Under standard Java enum rules, a name that matches no
					/// constant makes valueOf throw, and that surfaces here as a managed exception.
					/// </summary>
					[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$capturePassport;", "")]
					public static unsafe OBStrings.View.Info.CapturePassport ValueOf (string p0)
					{
						// In the descriptor, '$' separates nested Java classes, and the Java names
						// (view, info, capturePassport) are lowercase, unlike the C# names. These
						// strings must stay as they are if the C# types are renamed.
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$capturePassport;";
						// The temporary Java string for the name is released in the finally block
						// whether the lookup succeeds or throws.
						IntPtr native_p0 = JNIEnv.NewString (p0);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_p0);
							// Static call on the Java class itself, so no instance is passed.
							JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							// GetObject wraps the returned reference in a peer of this type.
							// TransferLocalRef gives it ownership of the local reference, so the
							// reference is released after wrapping instead of leaking.
							return global::Java.Lang.Object.GetObject<OBStrings.View.Info.CapturePassport> (__result.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
							JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					/// <summary>
					/// Returns every constant in declaration order. Java's values() hands back a
					/// new array on each call, and GetArray builds a new managed array from it, so
					/// changing the returned array never affects the enum.
					/// </summary>
					[Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$info$capturePassport;", "")]
					public static unsafe OBStrings.View.Info.CapturePassport[] Values ()
					{
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$info$capturePassport;";

						// GetArray turns each Java element into a peer of the given element type
						// and frees the Java array's local reference. The cast is needed because
						// GetArray returns a general Array.
						return (OBStrings.View.Info.CapturePassport[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.Info.CapturePassport));
					}

					/// <summary>
					/// One table per peer class, built from the JNI class name and the managed type
					/// and created once when the type is first used. It resolves and caches the
					/// class, field and method IDs named by the id strings, and every member above
					/// goes through it.
					/// </summary>
					static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/textos/OBStrings$view$info$capturePassport", typeof (OBStrings.View.Info.CapturePassport));

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Passes this class's table to the Java.Lang.Object base, so base members
						// resolve IDs against this Java class rather than a generic one.
						get { return _members; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						// The Java class handle the binding runtime compares against when deciding
						// how to dispatch calls for this peer. It comes from _members, so it
						// always names the same class as the id strings.
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "Reflection fallback for Xamarin.Android XAPeerMembers.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						// The managed type that matches ThresholdClass. Both are read from
						// _members, which keeps the Java and managed sides paired.
						get { return _members.ManagedPeerType; }
					}

				}

				/// <summary>
				/// Register ties this C# type to the Java class named here. DoNotGenerateAcw=true
				/// stops an Android callable wrapper from being generated for it, because the peer
				/// only binds a class that already exists in Java.
				/// </summary>
				[global::Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$info$mrzID", DoNotGenerateAcw=true)]
				public sealed class MrzID : global::Java.Lang.Enum {

					/// <summary>
					/// Each read fetches the Java static field again and wraps the result. Because
					/// an enum constant is one Java object, every read points at the same Java
					/// instance.
					/// </summary>
					[Register ("button")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.MrzID Button {
						get {
							// The field id is the field name followed by its type descriptor. The
							// field's type is this enum class itself, which is how Java stores
							// enum constants.
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.MrzID> (_members.StaticFields.GetObjectValue ("button.Lcom/melnodex/textos/OBStrings$view$info$mrzID;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Second constant of MrzID, read the same way as Button.
					/// </summary>
					[Register ("description")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.MrzID Description {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.MrzID> (_members.StaticFields.GetObjectValue ("description.Lcom/melnodex/textos/OBStrings$view$info$mrzID;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Third constant of MrzID. ValueOf("title") should give the same Java
					/// instance, since valueOf matches constants by name.
					/// </summary>
					[Register ("title")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.MrzID Title {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.MrzID> (_members.StaticFields.GetObjectValue ("title.Lcom/melnodex/textos/OBStrings$view$info$mrzID;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					/// <summary>
					/// The class reference held by _members, for code inside this assembly that
					/// needs the raw jclass handle of the MrzID Java class.
					/// </summary>
					internal static IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}


					/// <summary>
					/// Adopts an existing Java reference under the ownership rule given by
					/// transfer. Instances come from the static properties, ValueOf or Values, not
					/// from direct construction.
					/// </summary>
					internal MrzID (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Reads and writes the text of this MrzID constant on the Java side. Because
					/// the constant is shared, a value set here is stored on the single Java
					/// object.
					/// </summary>
					public unsafe string Text {
						[Register ("getText", "()Ljava/lang/String;", "")]
						get {
							const string __id = "getText.()Ljava/lang/String;";

							// The getter's local reference is handed to GetString, which deletes
							// it after copying the characters.
							return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle,  JniHandleOwnership.TransferLocalRef);
						}

						[Register ("setText", "(Ljava/lang/String;)V", "")]
						set {
							const string __id = "setText.(Ljava/lang/String;)V";

							// Java copy of value. Its local reference is owned here until the
							// finally block releases it.
							IntPtr native_value = JNIEnv.NewString (value);
							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								__args [0] = new JniArgumentValue (native_value);
								// A nonvirtual call keeps the target fixed to setText on this Java
								// class.
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								// Releases the argument's local reference even when the Java call
								// throws.
								JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					/// <summary>
					/// Name lookup that is case-sensitive; an unknown name makes the Java enum
					/// valueOf throw.
					/// </summary>
					[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$mrzID;", "")]
					public static unsafe OBStrings.View.Info.MrzID ValueOf (string p0)
					{
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$mrzID;";
						IntPtr native_p0 = JNIEnv.NewString (p0);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_p0);
							// Static invocation; the only argument is the Java copy of p0.
							JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							return global::Java.Lang.Object.GetObject<OBStrings.View.Info.MrzID> (__result.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
							// The temporary name string is freed on both the success path and the
							// exception path.
							JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					/// <summary>
					/// Each call returns a new managed array holding every MrzID constant in Java
					/// declaration order.
					/// </summary>
					[Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$info$mrzID;", "")]
					public static unsafe OBStrings.View.Info.MrzID[] Values ()
					{
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$info$mrzID;";

						// The Java array's local reference is freed once its elements have been
						// wrapped as MrzID peers.
						return (OBStrings.View.Info.MrzID[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.Info.MrzID));
					}

					/// <summary>
					/// Static ID table for the MrzID Java class, shared by all members of this
					/// peer.
					/// </summary>
					static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/textos/OBStrings$view$info$mrzID", typeof (OBStrings.View.Info.MrzID));

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Lets the base class use MrzID's table for its own JNI calls.
						get { return _members; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						// The Java class the runtime uses as the dispatch reference for MrzID
						// peers.
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "Reflection fallback for Xamarin.Android XAPeerMembers.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						// The managed type paired with that Java class.
						get { return _members.ManagedPeerType; }
					}

				}

				/// <summary>
				/// Binds the existing Java enum mrzPassport. No callable wrapper is generated for
				/// it.
				/// </summary>
				[global::Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$info$mrzPassport", DoNotGenerateAcw=true)]
				public sealed class MrzPassport : global::Java.Lang.Enum {

					/// <summary>
					/// Re-reads the Java static field on every access. The wrapped object is always
					/// the single button constant of mrzPassport.
					/// </summary>
					[Register ("button")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.MrzPassport Button {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.MrzPassport> (_members.StaticFields.GetObjectValue ("button.Lcom/melnodex/textos/OBStrings$view$info$mrzPassport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Description constant of mrzPassport. It is a separate Java object from
					/// MrzID.Description, so text set on one does not appear on the other.
					/// </summary>
					[Register ("description")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.MrzPassport Description {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.MrzPassport> (_members.StaticFields.GetObjectValue ("description.Lcom/melnodex/textos/OBStrings$view$info$mrzPassport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Title constant of mrzPassport, fetched through the same field-id pattern.
					/// </summary>
					[Register ("title")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.MrzPassport Title {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.MrzPassport> (_members.StaticFields.GetObjectValue ("title.Lcom/melnodex/textos/OBStrings$view$info$mrzPassport;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					/// <summary>
					/// The MrzPassport Java class handle, taken from _members.
					/// </summary>
					internal static IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}


					/// <summary>
					/// Adopts a Java reference according to transfer. Internal, so outside code
					/// obtains instances only through the static members.
					/// </summary>
					internal MrzPassport (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Text of this mrzPassport constant, held only in Java and reached through
					/// getText and setText.
					/// </summary>
					public unsafe string Text {
						[Register ("getText", "()Ljava/lang/String;", "")]
						get {
							const string __id = "getText.()Ljava/lang/String;";

							// TransferLocalRef makes GetString responsible for deleting the
							// returned local reference.
							return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle,  JniHandleOwnership.TransferLocalRef);
						}

						[Register ("setText", "(Ljava/lang/String;)V", "")]
						set {
							const string __id = "setText.(Ljava/lang/String;)V";

							// The local reference created here must be deleted in finally, even if
							// setText fails.
							IntPtr native_value = JNIEnv.NewString (value);
							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								__args [0] = new JniArgumentValue (native_value);
								// Passes the one stack-held argument to the Java setter without
								// virtual dispatch.
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					/// <summary>
					/// Returns the mrzPassport constant named exactly p0. Any other name causes an
					/// exception raised by the Java enum lookup.
					/// </summary>
					[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$mrzPassport;", "")]
					public static unsafe OBStrings.View.Info.MrzPassport ValueOf (string p0)
					{
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$mrzPassport;";
						IntPtr native_p0 = JNIEnv.NewString (p0);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_p0);
							JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							// Wraps the result as a MrzPassport peer and takes over its local
							// reference.
							return global::Java.Lang.Object.GetObject<OBStrings.View.Info.MrzPassport> (__result.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
							JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					/// <summary>
					/// Returns all mrzPassport constants in a new array on every call.
					/// </summary>
					[Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$info$mrzPassport;", "")]
					public static unsafe OBStrings.View.Info.MrzPassport[] Values ()
					{
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$info$mrzPassport;";

						// Each element of the Java array becomes a MrzPassport peer before the
						// array's local reference is freed.
						return (OBStrings.View.Info.MrzPassport[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.Info.MrzPassport));
					}

					/// <summary>
					/// ID table for mrzPassport. The class name string has to match the Java class
					/// exactly, including case and the '$' separators.
					/// </summary>
					static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/textos/OBStrings$view$info$mrzPassport", typeof (OBStrings.View.Info.MrzPassport));

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Returns the mrzPassport table to the base class.
						get { return _members; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						// Dispatch reference class for MrzPassport peers.
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "Reflection fallback for Xamarin.Android XAPeerMembers.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						// Managed side of the MrzPassport pairing.
						get { return _members.ManagedPeerType; }
					}

				}

				/// <summary>
				/// Peer for the Java enum selfie, nested in the same info class as the MRZ enums.
				/// </summary>
				[global::Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$info$selfie", DoNotGenerateAcw=true)]
				public sealed class Selfie : global::Java.Lang.Enum {

					/// <summary>
					/// Button constant of selfie, read fresh from its Java static field on each
					/// access.
					/// </summary>
					[Register ("button")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.Selfie Button {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.Selfie> (_members.StaticFields.GetObjectValue ("button.Lcom/melnodex/textos/OBStrings$view$info$selfie;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Description constant of selfie.
					/// </summary>
					[Register ("description")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.Selfie Description {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.Selfie> (_members.StaticFields.GetObjectValue ("description.Lcom/melnodex/textos/OBStrings$view$info$selfie;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Title constant of selfie. Like every constant here, it is one Java instance
					/// no matter how many peers wrap it.
					/// </summary>
					[Register ("title")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.Selfie Title {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.Selfie> (_members.StaticFields.GetObjectValue ("title.Lcom/melnodex/textos/OBStrings$view$info$selfie;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					/// <summary>
					/// Raw Java class handle for selfie, held by _members.
					/// </summary>
					internal static IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}


					/// <summary>
					/// Wraps an existing selfie reference. transfer decides whether this peer must
					/// release it.
					/// </summary>
					internal Selfie (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Text stored on the Java selfie constant. Setting it changes that shared
					/// instance.
					/// </summary>
					public unsafe string Text {
						[Register ("getText", "()Ljava/lang/String;", "")]
						get {
							const string __id = "getText.()Ljava/lang/String;";

							// The local reference from getText is released after the string has
							// been copied into managed memory.
							return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle,  JniHandleOwnership.TransferLocalRef);
						}

						[Register ("setText", "(Ljava/lang/String;)V", "")]
						set {
							const string __id = "setText.(Ljava/lang/String;)V";

							// Creates the Java argument string. Its local reference is released in
							// the finally block below.
							IntPtr native_value = JNIEnv.NewString (value);
							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								__args [0] = new JniArgumentValue (native_value);
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								// Deleting the reference here keeps one local reference from
								// leaking on each set, including a set that fails.
								JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					/// <summary>
					/// Looks up a selfie constant by its exact Java name. A name with no match
					/// throws.
					/// </summary>
					[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$selfie;", "")]
					public static unsafe OBStrings.View.Info.Selfie ValueOf (string p0)
					{
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$selfie;";
						IntPtr native_p0 = JNIEnv.NewString (p0);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_p0);
							// Calls the Java static valueOf with the single string argument.
							JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							// Converts the returned reference to a Selfie peer and takes ownership
							// of the local reference.
							return global::Java.Lang.Object.GetObject<OBStrings.View.Info.Selfie> (__result.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
							JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					/// <summary>
					/// Returns a new array of every selfie constant in declaration order.
					/// </summary>
					[Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$info$selfie;", "")]
					public static unsafe OBStrings.View.Info.Selfie[] Values ()
					{
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$info$selfie;";

						// Wraps each Java element as a Selfie and frees the array's local
						// reference.
						return (OBStrings.View.Info.Selfie[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.Info.Selfie));
					}

					/// <summary>
					/// Per-class ID table for selfie. Its class string and the Register name above
					/// must agree.
					/// </summary>
					static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/textos/OBStrings$view$info$selfie", typeof (OBStrings.View.Info.Selfie));

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Supplies selfie's table to the base class.
						get { return _members; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						// Class handle used for dispatch decisions on Selfie peers.
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "Reflection fallback for Xamarin.Android XAPeerMembers.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						// Managed type paired with selfie's Java class.
						get { return _members.ManagedPeerType; }
					}

				}

				/// <summary>
				/// Peer for the Java enum selfieVideo. It is a separate class from selfie, with its
				/// own constants and IDs.
				/// </summary>
				[global::Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$info$selfieVideo", DoNotGenerateAcw=true)]
				public sealed class SelfieVideo : global::Java.Lang.Enum {

					/// <summary>
					/// Button constant of selfieVideo, read from the Java static field each time.
					/// </summary>
					[Register ("button")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.SelfieVideo Button {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.SelfieVideo> (_members.StaticFields.GetObjectValue ("button.Lcom/melnodex/textos/OBStrings$view$info$selfieVideo;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Description constant of selfieVideo.
					/// </summary>
					[Register ("description")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.SelfieVideo Description {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.SelfieVideo> (_members.StaticFields.GetObjectValue ("description.Lcom/melnodex/textos/OBStrings$view$info$selfieVideo;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}

					/// <summary>
					/// Title constant of selfieVideo.
					/// </summary>
					[Register ("title")]
					public static global::Com.Melnodex.Textos.OBStrings.View.Info.SelfieVideo Title {
						get {
							return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.Info.SelfieVideo> (_members.StaticFields.GetObjectValue ("title.Lcom/melnodex/textos/OBStrings$view$info$selfieVideo;").Handle, JniHandleOwnership.TransferLocalRef);
						}
					}
					/// <summary>
					/// Java class handle of selfieVideo.
					/// </summary>
					internal static IntPtr class_ref {
						get {
							return _members.JniPeerType.PeerReference.Handle;
						}
					}


					/// <summary>
					/// Adopts a selfieVideo reference using the ownership rule in transfer.
					/// </summary>
					internal SelfieVideo (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}

					/// <summary>
					/// Java-side text of this selfieVideo constant. The value is not cached in
					/// managed code.
					/// </summary>
					public unsafe string Text {
						[Register ("getText", "()Ljava/lang/String;", "")]
						get {
							const string __id = "getText.()Ljava/lang/String;";

							// GetString copies the result and then deletes its local reference.
							return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle,  JniHandleOwnership.TransferLocalRef);
						}

						[Register ("setText", "(Ljava/lang/String;)V", "")]
						set {
							const string __id = "setText.(Ljava/lang/String;)V";

							// Local reference for the new Java string. It is owned by this setter.
							IntPtr native_value = JNIEnv.NewString (value);
							try {
								JniArgumentValue* __args = stackalloc JniArgumentValue [1];
								__args [0] = new JniArgumentValue (native_value);
								_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
							} finally {
								// Always runs, so the argument reference is freed whether or not
								// setText throws.
								JNIEnv.DeleteLocalRef (native_value);
							}
						}
					}

					/// <summary>
					/// Exact, case-sensitive name lookup on selfieVideo. Unknown names throw from
					/// the Java side.
					/// </summary>
					[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$selfieVideo;", "")]
					public static unsafe OBStrings.View.Info.SelfieVideo ValueOf (string p0)
					{
						const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/textos/OBStrings$view$info$selfieVideo;";
						IntPtr native_p0 = JNIEnv.NewString (p0);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_p0);
							JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod (__id, __args);
							// Wraps the lookup result as a SelfieVideo peer.
							return global::Java.Lang.Object.GetObject<OBStrings.View.Info.SelfieVideo> (__result.Handle, JniHandleOwnership.TransferLocalRef);
						} finally {
							JNIEnv.DeleteLocalRef (native_p0);
						}
					}

					/// <summary>
					/// A new array of all selfieVideo constants on every call.
					/// </summary>
					[Register ("values", "()[Lcom/melnodex/textos/OBStrings$view$info$selfieVideo;", "")]
					public static unsafe OBStrings.View.Info.SelfieVideo[] Values ()
					{
						const string __id = "values.()[Lcom/melnodex/textos/OBStrings$view$info$selfieVideo;";

						// Element references are wrapped as SelfieVideo peers, then the Java
						// array's local reference is released.
						return (OBStrings.View.Info.SelfieVideo[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (OBStrings.View.Info.SelfieVideo));
					}

					/// <summary>
					/// ID table for selfieVideo, created once and shared by all of its members.
					/// </summary>
					static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/textos/OBStrings$view$info$selfieVideo", typeof (OBStrings.View.Info.SelfieVideo));

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					public override global::Java.Interop.JniPeerMembers JniPeerMembers {
						// Hands selfieVideo's table to the base class.
						get { return _members; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override IntPtr ThresholdClass {
						// Dispatch reference class for SelfieVideo peers.
						get { return _members.JniPeerType.PeerReference.Handle; }
					}

					[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "Reflection fallback for Xamarin.Android XAPeerMembers.")]
					[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
					[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
					protected override global::System.Type ThresholdType {
						// Managed type matching that class.
						get { return _members.ManagedPeerType; }
					}

				}
			}
			[global::Android.Runtime.Register ("com/melnodex/textos/OBStrings$view$nfcCapture", DoNotGenerateAcw=true)]
			public sealed partial class NfcCapture : global::Java.Lang.Enum {
				/// <summary>
				/// NfcCapture sits directly under view, not under info, as its Java name
				/// OBStrings$view$nfcCapture shows. Button reads that class's button static field
				/// on each access.
				/// </summary>
				[Register ("button")]
				public static global::Com.Melnodex.Textos.OBStrings.View.NfcCapture Button {
					get {
						// The id gives the field name, then its type, which is nfcCapture itself.
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.NfcCapture> (_members.StaticFields.GetObjectValue ("button.Lcom/melnodex/textos/OBStrings$view$nfcCapture;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Description constant of nfcCapture.
				/// </summary>
				[Register ("description")]
				public static global::Com.Melnodex.Textos.OBStrings.View.NfcCapture Description {
					get {
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.NfcCapture> (_members.StaticFields.GetObjectValue ("description.Lcom/melnodex/textos/OBStrings$view$nfcCapture;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}

				/// <summary>
				/// Title constant of nfcCapture.
				/// </summary>
				[Register ("title")]
				public static global::Com.Melnodex.Textos.OBStrings.View.NfcCapture Title {
					get {
						return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Textos.OBStrings.View.NfcCapture> (_members.StaticFields.GetObjectValue ("title.Lcom/melnodex/textos/OBStrings$view$nfcCapture;").Handle, JniHandleOwnership.TransferLocalRef);
					}
				}
				/// <summary>
				/// Java class handle for nfcCapture, taken from _members.
				/// </summary>
				internal static IntPtr class_ref {
					get {
						return _members.JniPeerType.PeerReference.Handle;
					}
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				public override global::Java.Interop.JniPeerMembers JniPeerMembers {
					// Returns NfcCapture's table so the base class calls through this Java class.
					get { return _members; }
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override IntPtr ThresholdClass {
					// Class the runtime compares against when dispatching calls on NfcCapture
					// peers.
					get { return _members.JniPeerType.PeerReference.Handle; }
				}

				[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2076:Target method return value does not satisfy 'DynamicallyAccessedMembersAttribute' requirements", Justification = "Return type does not have accessible parameterless constructor"), global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2067:'this' argument does not satisfy 'DynamicallyAccessedMembersAttribute' in call to target method. The parameter of method does not have matching annotations.", Justification = "Reflection fallback for Xamarin.Android XAPeerMembers.")]
				[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
				[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
				protected override global::System.Type ThresholdType {
					// Managed type paired with nfcCapture's Java class.
					get { return _members.ManagedPeerType; }
				}

				/// <summary>
				/// Adopts an existing nfcCapture reference. transfer sets whether this peer takes
				/// ownership.
				/// </summary>
				internal NfcCapture (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				/// <summary>
				/// Text of this nfcCapture constant, stored in Java. Setting it changes the one
				/// shared constant.
				/// </summary>
				public unsafe string Text {
					[Register ("getText", "()Ljava/lang/String;", "")]
					get {
						const string __id = "getText.()Ljava/lang/String;";

						// Nonvirtual getText call. The returned local reference is deleted once
						// GetString has copied the value.
						return Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle,  JniHandleOwnership.TransferLocalRef);
					}

					[Register ("setText", "(Ljava/lang/String;)V", "")]
					set {
						const string __id = "setText.(Ljava/lang/String;)V";

						// The Java copy of value must outlive the setText call below and is then
						// released in finally.
						IntPtr native_value = JNIEnv.NewString (value);
						try {
							JniArgumentValue* __args = stackalloc JniArgumentValue [1];
							__args [0] = new JniArgumentValue (native_value);
							// Passes the single stack-held argument to setText on this constant.
							_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
						} finally {
							// Frees the argument's local reference on every path, including when
							// setText throws.
							JNIEnv.DeleteLocalRef (native_value);
						}
					}
				}

			}
		}
	}
}
