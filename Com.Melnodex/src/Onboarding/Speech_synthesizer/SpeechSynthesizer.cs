/*
 * Wraps a Java speech class and its two nested Java enums so C# code can drive them through JNI.
 * Each managed object holds a handle to its Java peer, and every member forwards to Java by
 * looking up a method or field by its name plus JNI type signature in a per-type JniPeerMembers
 * table. Java results come back as local references, which are turned into managed wrappers or
 * strings that take ownership of them. A caller builds a SpeechSynthesizer from a Context, passes
 * one of the VoiceStep constants to Speech, and calls Release when finished; the VoiceStep and
 * VoiceLanguage constants are read from Java static fields on every access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Speech_synthesizer
{
	/// <summary>
	/// <para>This class allows you to speak a verb or phrase according to the indicated <c><see cref="T:Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage"/></c>.</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer", DoNotGenerateAcw=true)]
	public sealed class SpeechSynthesizer : global::Java.Lang.Object {
		/// <summary>
		/// Per-type table that resolves and caches the Java class and its member IDs. Every call in
		/// this class goes through it, and the managed type argument lets the runtime map Java
		/// objects of this class back to SpeechSynthesizer.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer", typeof (SpeechSynthesizer));

		/// <summary>
		/// Raw JNI handle of the Java class. It is declared with new so that code asking
		/// SpeechSynthesizer for its class reference gets this class instead of the one inherited
		/// from Java.Lang.Object.
		/// </summary>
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

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used by the runtime when it wraps a Java reference that already exists, for example when
		/// GetObject returns an instance. The transfer value says whether the wrapper takes over
		/// the reference or leaves it to the caller.
		/// </summary>
		internal SpeechSynthesizer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// <para><c><see cref="T:Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer"/></c> constructor, requires a context from which it is going to be launched, usually from an Activity.</para>
		/// </summary>
		/// <java-params>
		/// <para>Context context</para>
		/// </java-params>
		[global::Android.Runtime.Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe SpeechSynthesizer (global::Android.Content.Context? context) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer is already attached to this instance, so a
			// second Java object must not be created for it.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A one-slot argument block is allocated on the stack for the single Context
				// parameter. It lives only for this call, so it needs no heap allocation or
				// pinning.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a null reference instead of throwing here.
				// What happens after that is up to the Java constructor.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Creates the Java object with the constructor whose signature takes an
				// android.content.Context and returns void. The signature string has to match the
				// Java constructor exactly, or the lookup fails at run time.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", ((object) this).GetType (), __args);
				// TransferLocalRef makes the wrapper take over the local reference from the
				// creation call. The handle then stays valid after the current JNI frame ends, and
				// the local reference is not deleted twice.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Completes creation with the same signature and argument block as the start call.
				// The two calls must agree, and this one comes after SetHandle so the managed
				// instance is already bound to its Java object.
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed Context wrapper reachable until the Java call has returned, so
				// a finalizer cannot release the handle still sitting in the argument block.
				GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// <para>Obtains the current context</para>
		/// </summary>
		/// <returns>
		/// <para>return context</para>
		/// </returns>
		public unsafe global::Android.Content.Context Context {
			// Maps the getter to the Java method getContext, which takes no arguments and returns
			// a Context.
			[global::Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "")]
			get {
				// Calls getContext nonvirtually. The returned local reference is handed to
				// GetObject, which takes ownership of it and returns a managed Context wrapper for
				// that Java object.
				return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getContext.()Landroid/content/Context;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// <para>Releases the manager from memory, so any further functionality requires a new init.</para>
		/// </summary>
		[global::Android.Runtime.Register ("release", "()V", "")]
		public unsafe void Release ()
		{
			// Invokes the Java release method with no arguments, so the argument pointer is null.
			// Only the Java method runs here; the managed wrapper and its handle are not disposed,
			// so what later calls on this object do depends on the Java side.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("release.()V", this, null);
		}

		/// <summary>
		/// <para>With this method the speech will be generate depending on parameters.</para>
		/// </summary>
		/// <java-params>
		/// <para>VoiceStep voiceStep Name of VoiceStep reproduce according to language selected.</para>
		/// </java-params>
		[global::Android.Runtime.Register ("speech", "(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", "")]
		public unsafe void Speech (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? voiceStep)
		{
			// Same argument pattern as the constructor: one stack slot, filled with the handle of
			// the enum constant.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null voiceStep reaches Java as a null reference. No managed-side check is
				// made, so the Java method decides how to handle it.
				__args [0] = new JniArgumentValue ((voiceStep == null) ? IntPtr.Zero : ((global::Java.Lang.Object) voiceStep).Handle);
				// Calls the Java speech method nonvirtually. The signature names the nested enum
				// with its binary name, SpeechSynthesizer$VoiceStep, which is how JNI spells
				// nested classes.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("speech.(Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;)V", this, __args);
			} finally {
				// Keeps the VoiceStep wrapper alive until Java has read its handle from the
				// argument block.
				GC.KeepAlive (voiceStep);
			}
		}

		/// <summary>
		/// <para>VoiceStep enumeration.</para>
		/// <para> * Speech verbs or phrases available.</para>
		/// </summary>
		/// <java-name>com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep", DoNotGenerateAcw=true)]
		public sealed class VoiceStep : global::Java.Lang.Enum {
			/// <summary>
			/// Separate member table for the nested Java enum class. It caches that class's static
			/// field and method IDs apart from the outer class's table.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep", typeof (VoiceStep));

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

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// Only the runtime creates VoiceStep wrappers, through this constructor, for
			/// references returned by Java. There is no public constructor, so the only VoiceStep
			/// values are the Java enum constants.
			/// </summary>
			internal VoiceStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Every read looks up the Java static field CERTIFICATE and wraps its value. Nothing
			/// is cached on the managed side, so each access costs a JNI round trip.
			/// </summary>
			[global::Android.Runtime.Register ("CERTIFICATE")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? Certificate {
				get {
					// The field ID key is the Java field name, a dot, and the field's JNI type
					// descriptor. All constant properties below follow this pattern, and the name
					// must match the Java field exactly, including case.
					const string __id = "CERTIFICATE.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					// GetObjectValue returns a local reference to the constant. The next line
					// passes it to GetObject with TransferLocalRef, so the wrapper takes over that
					// reference instead of leaking it.
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Java enum constants are single instances, so every read of this property refers to
			/// the same Java object even when the managed wrapper is looked up again.
			/// </summary>
			[global::Android.Runtime.Register ("DOWN_DEVICE")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? DownDevice {
				get {
					const string __id = "DOWN_DEVICE.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the ID_BACK constant; the ID_BACK_MANUAL property just below reads a
			/// different, separate field.
			/// </summary>
			[global::Android.Runtime.Register ("ID_BACK")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? IdBack {
				get {
					const string __id = "ID_BACK.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ID_BACK_MANUAL")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? IdBackManual {
				get {
					const string __id = "ID_BACK_MANUAL.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ID_FRONT")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? IdFront {
				get {
					const string __id = "ID_FRONT.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ID_FRONT_MANUAL")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? IdFrontManual {
				get {
					const string __id = "ID_FRONT_MANUAL.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The C# property name is the Java field name in Pascal case, for example MRZ_ID
			/// becomes MrzId. ValueOf, however, expects the Java spelling "MRZ_ID".
			/// </summary>
			[global::Android.Runtime.Register ("MRZ_ID")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? MrzId {
				get {
					const string __id = "MRZ_ID.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("MRZ_PASSPORT")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? MrzPassport {
				get {
					const string __id = "MRZ_PASSPORT.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads the NFC field; a single-word name keeps the same letters and only changes case
			/// in C#, from NFC to Nfc.
			/// </summary>
			[global::Android.Runtime.Register ("NFC")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? Nfc {
				get {
					const string __id = "NFC.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("PASSPORT")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? Passport {
				get {
					const string __id = "PASSPORT.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("RAISE_DEVICE")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? RaiseDevice {
				get {
					const string __id = "RAISE_DEVICE.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("ROTATE_FACE")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? RotateFace {
				get {
					const string __id = "ROTATE_FACE.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Selfie and SelfieManual read two distinct Java fields, SELFIE and SELFIE_MANUAL, so
			/// they are different constants.
			/// </summary>
			[global::Android.Runtime.Register ("SELFIE")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? Selfie {
				get {
					const string __id = "SELFIE.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("SELFIE_MANUAL")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? SelfieManual {
				get {
					const string __id = "SELFIE_MANUAL.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The two VIDEO_SELFIE constants follow the same pattern; adding a constant on the
			/// Java side needs a matching property here before C# code can name it directly.
			/// </summary>
			[global::Android.Runtime.Register ("VIDEO_SELFIE_ID_BACK")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? VideoSelfieIdBack {
				get {
					const string __id = "VIDEO_SELFIE_ID_BACK.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("VIDEO_SELFIE_ID_FRONT")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? VideoSelfieIdFront {
				get {
					const string __id = "VIDEO_SELFIE_ID_FRONT.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Gets the text associated to the enumeration.</para>
			/// </summary>
			/// <returns>
			/// <para>Returns the text associated</para>
			/// </returns>
			public unsafe string? Text {
				// Maps the getter to the Java instance method getText, which takes no arguments
				// and returns a java.lang.String.
				[global::Android.Runtime.Register ("getText", "()Ljava/lang/String;", "")]
				get {
					// JNIEnv.GetString turns the returned Java string into a .NET string and
					// releases the local reference because of TransferLocalRef. A null Java string
					// yields null.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getText.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Returns the enum constant of this class with the specified name.</para>
			/// </summary>
			/// <returns>
			/// <para>return the constant enum.</para>
			/// </returns>
			/// <java-params>
			/// <para>String p0</para>
			/// </java-params>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;", "")]
			public static unsafe global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? ValueOf (string? p0)
			{
				// Creates a Java string from the name, held as a local reference that must be
				// deleted. A null p0 gives a zero handle.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Calls the Java enum's static valueOf. In Java this matches the constant's
					// exact, case-sensitive name: "SELFIE" returns the same constant as the Selfie
					// property, while "Selfie" makes Java throw IllegalArgumentException.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Deletes the temporary Java string in finally, so the local reference is
					// freed even when valueOf throws for an unknown name.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// <para>Returns an array containing the enum constants in this class.</para>
			/// </summary>
			/// <returns>
			/// <para>return the constant enum.</para>
			/// </returns>
			[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;", "")]
			public static unsafe global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? []? Values ()
			{
				// Java's values() returns the constants in declaration order as a new array on
				// each call. GetArray copies it into a managed array whose elements are VoiceStep
				// wrappers and takes over the array's local reference.
				return (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep? []?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceStep;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceStep));
			}
		}

		/// <summary>
		/// <para>VoiceLanguage enumeration.</para>
		/// <para> * Speech languages available.</para>
		/// </summary>
		/// <java-name>com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage</java-name>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage", DoNotGenerateAcw=true)]
		public sealed class VoiceLanguage : global::Java.Lang.Enum {
			/// <summary>
			/// Member table for the nested Java enum SpeechSynthesizer$VoiceLanguage, kept apart
			/// from the VoiceStep table so field and method IDs of the two enums never mix.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage", typeof (VoiceLanguage));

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

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get {
					return _members.ManagedPeerType;
				}
			}

			/// <summary>
			/// As with VoiceStep, only the runtime creates these wrappers, so the constants below
			/// are the only VoiceLanguage values.
			/// </summary>
			internal VoiceLanguage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// This enum's Java field names are in lower camel case, unlike VoiceStep's upper case
			/// with underscores. The ID key and any ValueOf argument must use that spelling, such
			/// as "basqueSpain".
			/// </summary>
			[global::Android.Runtime.Register ("basqueSpain")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? BasqueSpain {
				get {
					const string __id = "basqueSpain.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("catalanSpain")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? CatalanSpain {
				get {
					const string __id = "catalanSpain.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The English constants differ only in their suffix (CA, GB, US), and each reads its
			/// own Java field, englishCA, englishGB or englishUS.
			/// </summary>
			[global::Android.Runtime.Register ("englishCA")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? EnglishCA {
				get {
					const string __id = "englishCA.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("englishGB")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? EnglishGB {
				get {
					const string __id = "englishGB.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("englishUS")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? EnglishUS {
				get {
					const string __id = "englishUS.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("frenchFR")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? FrenchFR {
				get {
					const string __id = "frenchFR.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// The C# name keeps the Java field's spelling, so ValueOf needs "spainshArgentina"
			/// exactly as written here to find this constant.
			/// </summary>
			[global::Android.Runtime.Register ("spainshArgentina")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? SpainshArgentina {
				get {
					const string __id = "spainshArgentina.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("spainshMexico")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? SpainshMexico {
				get {
					const string __id = "spainshMexico.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Reads spanishColombia; ValueOf must use this field's spelling, which differs from
			/// the two fields above.
			/// </summary>
			[global::Android.Runtime.Register ("spanishColombia")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? SpanishColombia {
				get {
					const string __id = "spanishColombia.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			[global::Android.Runtime.Register ("spanishSpain")]
			public static global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? SpanishSpain {
				get {
					const string __id = "spanishSpain.Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;";
					var __v = _members.StaticFields.GetObjectValue (__id);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Gets the language associated to the enumeration.</para>
			/// </summary>
			/// <returns>
			/// <para>Returns the language associated</para>
			/// </returns>
			public unsafe string? Language {
				// Maps the getter to the Java instance method getLanguage, which takes no
				// arguments and returns a java.lang.String.
				[global::Android.Runtime.Register ("getLanguage", "()Ljava/lang/String;", "")]
				get {
					// Calls getLanguage on this constant and copies the result into a .NET string,
					// releasing the local reference. A null Java result gives null.
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLanguage.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// <para>Returns the enum constant of this class with the specified name.</para>
			/// </summary>
			/// <returns>
			/// <para>return the constant enum.</para>
			/// </returns>
			/// <java-params>
			/// <para>String p0</para>
			/// </java-params>
			[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;", "")]
			public static unsafe global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? ValueOf (string? p0)
			{
				// Temporary Java string for the lookup name. The name must be the Java field name
				// as written, for example "englishUS", not the C# property name EnglishUS.
				var native_p0 = JNIEnv.NewString (p0);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_p0);
					// Java's static valueOf for this enum: an unknown name makes Java throw
					// IllegalArgumentException, and a null name makes it throw
					// NullPointerException.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					// Frees the temporary string whether the lookup succeeds or throws.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}

			/// <summary>
			/// <para>Returns an array containing the enum constants in this class.</para>
			/// </summary>
			/// <returns>
			/// <para>return the constant enum.</para>
			/// </returns>
			[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;", "")]
			public static unsafe global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? []? Values ()
			{
				// Same conversion as VoiceStep.Values, but with VoiceLanguage as the element type,
				// so the managed array holds VoiceLanguage wrappers in Java declaration order.
				return (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage? []?) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/melnodex/onboarding/speech_synthesizer/SpeechSynthesizer$VoiceLanguage;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Speech_synthesizer.SpeechSynthesizer.VoiceLanguage));
			}
		}
	}
}
