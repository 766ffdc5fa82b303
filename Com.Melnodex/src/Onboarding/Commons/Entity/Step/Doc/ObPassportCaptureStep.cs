/*
 * Exposes a Java passport-capture onboarding step to .NET as a managed peer, where each
 * constructor and property forwards to the Java object through JNI. Forwarding goes through a
 * static member table keyed by the Java class name. Constructors leave an existing handle alone;
 * otherwise they create the Java instance in three steps: StartCreateInstance, then SetHandle,
 * then FinishCreateInstance. Managed strings become JNI local references that finally blocks
 * delete after the call. Getters read Java strings back and take ownership of the returned
 * reference. A nested Companion peer wraps the Java companion object and exposes its TAG string
 * the same way.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Android.Content;
namespace Com.Melnodex.Onboarding.Commons.Entity.Step.Doc
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']"
    [global::Android.Runtime.Register("com/melnodex/onboarding/commons/entity/step/doc/ObPassportCaptureStep", DoNotGenerateAcw = true)]
    public sealed class ObPassportCaptureStep : global::Com.Melnodex.Onboarding.Commons.Entity.Step.Doc.ObDocCaptureStep
    {
        /// <summary>
        /// Shadows the base class value, so code using class_ref on this type gets the JNI class
        /// handle for ObPassportCaptureStep rather than for ObDocCaptureStep.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805", Justification = "Deliberately avoid initializing `members` multiple times.")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // Returning this class's own table makes inherited interop helpers resolve method
            // names and signatures against the ObPassportCaptureStep Java class.
            get { return _members; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805", Justification = "Deliberately avoid initializing `members` multiple times.")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass {
            // Together with ThresholdType below, reports the Java class and managed type this peer
            // is bound to, which the interop runtime compares with an instance's actual type when
            // dispatching calls.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "CA1805", Justification = "Deliberately avoid initializing `members` multiple times.")]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType {
            // The managed type registered in _members, here ObPassportCaptureStep itself.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists; transfer tells the base class whether this peer
        /// takes over the reference or leaves it with the caller.
        /// </summary>
        internal ObPassportCaptureStep (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
        }


        /// <summary>
        /// One table shared by every instance. It pairs the JNI class name with this managed type
        /// and looks up the constructors and accessors below by their name-and-signature strings.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/doc/ObPassportCaptureStep", typeof (ObPassportCaptureStep));

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/constructor[@name='ObPassportCaptureStep' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe ObPassportCaptureStep () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A nonzero handle means a Java object is already bound to this peer, so creating
            // another one would leave a second, orphaned Java instance.
            if (Handle != IntPtr.Zero)
                return;

            // Passing GetType() lets the Java object be created for the runtime type, so a managed
            // subclass gets its own Java counterpart.
            var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
            // Adopts the new local reference as this peer's handle before the constructor runs, so
            // the Java side can find its managed peer during construction.
            SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
            // Completes the Java constructor call for the "()V" signature against the
            // now-registered handle.
            _members.InstanceMethods.FinishCreateInstance ("()V", this, null);
        }

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/constructor[@name='ObPassportCaptureStep' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='com.melnodex.onboarding.commons.entity.step.doc.ObDocCaptureStep.StylesStringsDocCaptureStep']]"
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$StylesStringsDocCaptureStep;)V", "")]
        public unsafe ObPassportCaptureStep (string? title, string? guide_text, string? inside_guide, bool interactWithSaas, bool isUploadAndCheck, global::Com.Melnodex.Onboarding.Commons.Entity.Step.Doc.ObDocCaptureStep.StylesStringsDocCaptureStep? stylesStringsDocCaptureStep) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Same guard as the parameterless constructor: skip creation when a Java object is
            // already attached.
            if (Handle != IntPtr.Zero)
                return;

            // Each string becomes a JNI local reference that lives only until the finally block
            // below, so the three must be released on every path.
            global::System.IntPtr native_title = global::Android.Runtime.JNIEnv.NewString (title);
            global::System.IntPtr native_guide_text = global::Android.Runtime.JNIEnv.NewString (guide_text);
            global::System.IntPtr native_inside_guide = global::Android.Runtime.JNIEnv.NewString (inside_guide);
            try {
                // Six slots in the exact order of the Java signature: three strings, two booleans
                // (the Z entries), then the styles object; a different order would send the wrong
                // values to the Java constructor.
                JniArgumentValue* __args = stackalloc JniArgumentValue [6];
                __args [0] = new JniArgumentValue (native_title);
                __args [1] = new JniArgumentValue (native_guide_text);
                __args [2] = new JniArgumentValue (native_inside_guide);
                // The booleans are passed by value and need no cleanup.
                __args [3] = new JniArgumentValue (interactWithSaas);
                __args [4] = new JniArgumentValue (isUploadAndCheck);
                // A null styles object is passed as a zero handle, which Java receives as null.
                __args [5] = new JniArgumentValue (((global::Java.Lang.Object?) stylesStringsDocCaptureStep) == null ? IntPtr.Zero : ((global::Java.Lang.Object) stylesStringsDocCaptureStep).Handle);
                // The signature string must match the Java constructor exactly, or the lookup
                // fails at run time.
                var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$StylesStringsDocCaptureStep;)V", GetType (), __args);
                SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;ZZLcom/melnodex/onboarding/commons/entity/step/doc/ObDocCaptureStep$StylesStringsDocCaptureStep;)V", this, __args);
			} finally {
				// Freeing in finally keeps the limited local-reference table from filling up, even
				// if creating the instance throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_title);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_guide_text);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inside_guide);
				// Keeps the styles wrapper reachable until after the Java call, so its handle
				// copied into __args cannot be finalized while still in use.
				global::System.GC.KeepAlive (stylesStringsDocCaptureStep);
			}
		}

		/// <summary>
		/// Accessors for the Java guide_text field. The getter calls getGuide_text non-virtually on
		/// this class, then converts the result to a managed string with TransferLocalRef, which
		/// releases the returned reference after copying.
		/// </summary>
		public unsafe string? Guide_text {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/field[@name='guide_text']"
			[Register ("getGuide_text", "()Ljava/lang/String;", "")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGuide_text.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/field[@name='guide_text']"
			[Register ("setGuide_text", "(Ljava/lang/String;)V", "")]
			set {
				// The setter creates a temporary Java string for the value and deletes it once
				// setGuide_text returns.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Non-virtual invocation runs ObPassportCaptureStep's own setter even if a
					// subclass overrides it.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setGuide_text.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

        /// <summary>
        /// Same pattern as Guide_text, applied to the inside_guide field through getInside_guide
        /// and setInside_guide.
        /// </summary>
        public unsafe string? Inside_guide {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/field[@name='inside_guide']"
			[Register ("getInside_guide", "()Ljava/lang/String;", "")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInside_guide.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/field[@name='inside_guide']"
			[Register ("setInside_guide", "(Ljava/lang/String;)V", "")]
			set {
				// Temporary local reference for the new value, freed in finally after the Java
				// setter returns.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setInside_guide.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same pattern for the title field, through getTitle and setTitle, bound on this class
		/// rather than the base.
		/// </summary>
		public unsafe string? Title {
			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/field[@name='title']"
			[Register ("getTitle", "()Ljava/lang/String;", "")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep']/field[@name='title']"
			[Register ("setTitle", "(Ljava/lang/String;)V", "")]
			set {
				// The new title crosses as a local reference that is always deleted afterwards,
				// whether or not setTitle throws.
				global::System.IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep$Companion']"
		[global::Android.Runtime.Register ("com/melnodex/onboarding/commons/entity/step/doc/ObPassportCaptureStep$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// JNI class handle of the nested Java class ObPassportCaptureStep$Companion, looked up
			/// through the Companion's own _members.
			/// </summary>
			internal new static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1805", Justification="Deliberately avoid initializing `members` multiple times.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Gives Companion its own table, so its calls resolve against the $Companion Java
				// class and not the outer class.
				get { return _members; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1805", Justification="Deliberately avoid initializing `members` multiple times.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Pairs with ThresholdType below to describe the Companion binding to the interop
				// runtime.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1805", Justification="Deliberately avoid initializing `members` multiple times.")]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps an existing Java Companion reference, with ownership handled by the base class
			/// according to transfer.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Separate from the outer class's table because the two peers map to different Java
			/// classes.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/doc/ObPassportCaptureStep$Companion", typeof (Companion));
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep.Companion']/constructor[@name='ObPassportCaptureStep.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
			[Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Leaves an already-bound peer untouched instead of constructing a second Java
				// companion.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The marker argument is forwarded as its handle, or as Java null when it is
					// null.
					__args [0] = new JniArgumentValue (((global::Java.Lang.Object?) _constructor_marker) == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
					// Finishes construction through the same three steps the outer class uses.
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker wrapper alive until the Java constructor has read its
					// handle.
					global::System.GC.KeepAlive (_constructor_marker);
				}

			}

			/// <summary>
			/// Read-only: reads TAG from this companion instance by calling getTAG non-virtually
			/// and copying the string, taking ownership of the returned reference.
			/// </summary>
			public unsafe string? TAG {
				// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.commons.entity.step.doc']/class[@name='ObPassportCaptureStep.Companion']/method[@name='getTAG' and count(parameter)=0]"
				[Register ("getTAG", "()Ljava/lang/String;", "")]
				get {
					return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTAG.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}
		}
	}
}
