/*
 * Exposes a face-detector onboarding step and its nested types to managed code by forwarding each
 * constructor, property and method across JNI to the Java member with the same name and signature.
 * Each wrapper class keeps a static members table that resolves those members on its Java class.
 * Managed arguments become JNI handles or primitives, with a managed null sent as a Java null, and
 * Java results come back as wrappers or managed strings. Execute is the only member registered
 * with a callback handler, so it is the only one that Java can route back into a managed override.
 * The nested types hold the step's settings: a detector-kind enum, a parcelable snapshot, its
 * parcelable set of eleven display texts, and a result that carries a bitmap.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Onboarding.Commons.Entity.Step.Facial;
using Com.Melnodex.Onboarding;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Kotlin.Jvm.Internal;

namespace Com.Melnodex.Onboarding.Commons.Entity.Step.Facial {
  /// <summary>
  /// Binds this type to an existing Java class by its JNI name instead of producing a new Java
  /// class for it. Every member below reaches that class through _members.
  /// </summary>
  [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep", DoNotGenerateAcw = true)]
  public class ObFaceDetectorStep : ObStep {
    /// <summary>
    /// Holds the delegate that Java calls for execute. It stays null until
    /// GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler first runs. All instances share
    /// it because it is static.
    /// </summary>
    static Delegate cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_;

    /// <summary>
    /// Returns the JNI handle of the Java class held by the members table. No new reference is
    /// created, so callers must not delete it.
    /// </summary>
    internal static nint class_ref {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Makes the base Java.Lang.Object resolve members through this class's table rather than a
    /// base table. Without it, lookups would target the wrong Java class.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    public override JniPeerMembers JniPeerMembers {
      get { return _members; }
    }

    /// <summary>
    /// Gives the runtime the Java class that marks this wrapper's level in the hierarchy. It is
    /// paired with ThresholdType when the runtime chooses how to dispatch calls.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override nint ThresholdClass {
      get { return _members.JniPeerType.PeerReference.Handle; }
    }

    /// <summary>
    /// Gives the runtime the managed type that owns the table. For virtual calls, the runtime
    /// compares an instance's runtime type with this type to pick a nonvirtual call into this Java
    /// class or a virtual call that can reach subclass overrides.
    /// </summary>
    [DebuggerBrowsable (DebuggerBrowsableState.Never)]
    [EditorBrowsable (EditorBrowsableState.Never)]
    protected override Type ThresholdType {
      get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Wraps a Java object that already exists without creating a new one. The transfer value
    /// decides whether this wrapper takes over the passed reference or leaves it with the caller.
    /// </summary>
    protected ObFaceDetectorStep (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
    }

    /// <summary>
    /// Creates the Java step. The JNI signature takes a boolean, the detector kind, the text set
    /// and the step type, in that order.
    /// </summary>
    [Register (".ctor", "(ZLcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V", "")]
    public unsafe ObFaceDetectorStep (bool interactWithSaas, ObFaceDetectorStep.TypeFaceDetector typeFaceDetector, ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector stylesStringsData, ObStep.ObStepType obStepType) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
      const string signature = "(ZLcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;)V";
      // A handle can already be set here when the runtime is activating this wrapper for a Java
      // object created on the Java side. Returning early avoids creating a second Java object.
      if (Handle != IntPtr.Zero)
        return;
      try {
        // The four slots must follow the order of the parameters in the signature. Any reordering
        // would pass handles to the wrong Java parameters.
        JniArgumentValue* args = stackalloc JniArgumentValue [4];
        // The bool travels as a JNI boolean, matching the Z at the start of the signature.
        args [0] = new JniArgumentValue (interactWithSaas);
        args [1] = new JniArgumentValue (typeFaceDetector == null ? IntPtr.Zero : typeFaceDetector.Handle);
        args [2] = new JniArgumentValue (stylesStringsData == null ? IntPtr.Zero : stylesStringsData.Handle);
        args [3] = new JniArgumentValue (obStepType == null ? IntPtr.Zero : obStepType.Handle);
        // StartCreateInstance produces the Java object, and SetHandle binds it to this wrapper,
        // turning the local reference into one this wrapper owns. FinishCreateInstance then
        // completes construction. The handle must be bound between those two calls so that the
        // finishing step sees a live peer.
        var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
        SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance (signature, this, args);
      } finally {
        // The raw handles in args belong to these wrappers. Keeping the wrappers alive until the
        // JNI call returns stops them from being collected, and their Java references released,
        // while the call still uses them.
        GC.KeepAlive (typeFaceDetector);
        GC.KeepAlive (stylesStringsData);
        GC.KeepAlive (obStepType);
      }
    }

    /// <summary>
    /// Reads and writes the Java boolean through its getter and setter with nonvirtual calls. Java
    /// subclass overrides of those accessors are therefore never used by this property.
    /// </summary>
    public unsafe bool InteractWithSaas {
      [Register ("getInteractWithSaas", "()Z", "")]
      get {
        // The getter takes no arguments, so a null argument pointer is passed.
        return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("getInteractWithSaas.()Z", this, null);
      }
      [Register ("setInteractWithSaas", "(Z)V", "")]
      set {
        // One slot holds the new value as a JNI boolean.
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        args [0] = new JniArgumentValue (value);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setInteractWithSaas.(Z)V", this, args);
      }
    }

    /// <summary>
    /// Gets or sets the text set held by the Java step, reached through its nonvirtual accessors.
    /// </summary>
    public unsafe ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector StylesStringsData {
      [Register ("getStylesStringsData", "()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", "")]
      get {
        var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStylesStringsData.()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", this, null);
        // GetObject takes ownership of the local reference the call returned and releases it. It
        // returns the wrapper already bound to that Java object or creates one, and gives null for
        // a Java null.
        return Java.Lang.Object.GetObject<ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector> (result.Handle, JniHandleOwnership.TransferLocalRef);
      }
      [Register ("setStylesStringsData", "(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;)V", "")]
      set {
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          // A managed null is sent as a Java null. Whether the Java setter accepts it is decided
          // on the Java side.
          args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
          _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setStylesStringsData.(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;)V", this, args);
        } finally {
          GC.KeepAlive (value);
        }
      }
    }

    /// <summary>
    /// The runtime calls this handler by the name given in Execute's Register attribute when it
    /// hooks Java's execute to managed code. The delegate is created on the first call only,
    /// wrapped by JNINativeWrapper so managed exceptions are handled by the runtime before control
    /// returns to Java.
    /// </summary>
    static Delegate GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler () {
      if (cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_ == null)
        cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Execute_Lcom_melnodex_onboarding_ObBaseActivity_);
      return cb_execute_Lcom_melnodex_onboarding_ObBaseActivity_;
    }

    /// <summary>
    /// Java enters managed code here. Both handles are borrowed from the calling JNI frame, so
    /// DoNotTransfer leaves their ownership there. The virtual Execute call then runs a managed
    /// override if the instance's type has one.
    /// </summary>
    static void n_Execute_Lcom_melnodex_onboarding_ObBaseActivity_ (nint jnienv, nint native__this, nint native_baseActivity) {
      var step = Java.Lang.Object.GetObject<ObFaceDetectorStep> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
      var baseActivity = Java.Lang.Object.GetObject<ObBaseActivity> (native_baseActivity, JniHandleOwnership.DoNotTransfer);
      step.Execute (baseActivity);
    }

    /// <summary>
    /// Calls Java's execute with a virtual call. For an instance of exactly this type, the
    /// threshold check makes the call nonvirtual into this Java class, so a call that entered
    /// through n_Execute does not loop back into managed code.
    /// </summary>
    [Register ("execute", "(Lcom/melnodex/onboarding/ObBaseActivity;)V", "GetExecute_Lcom_melnodex_onboarding_ObBaseActivity_Handler")]
    public override unsafe void Execute (ObBaseActivity baseActivity) {
      try {
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        // A null activity is forwarded as a Java null. No check is made on the managed side.
        args [0] = new JniArgumentValue (baseActivity == null ? IntPtr.Zero : baseActivity.Handle);
        _members.InstanceMethods.InvokeVirtualVoidMethod ("execute.(Lcom/melnodex/onboarding/ObBaseActivity;)V", this, args);
      } finally {
        GC.KeepAlive (baseActivity);
      }
    }

    /// <summary>
    /// Returns the Java step's parcelable snapshot wrapped as FacialDataObject, or null if the Java
    /// getter returns null.
    /// </summary>
    [Register ("getFacialDataObject", "()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;", "")]
    public unsafe ObFaceDetectorStep.FacialDataObject GetFacialDataObject () {
      var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFacialDataObject.()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;", this, null);
      return Java.Lang.Object.GetObject<ObFaceDetectorStep.FacialDataObject> (result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Returns the wrapper for the Java enum constant held by the step, or null when none is set.
    /// </summary>
    [Register ("getTypeFaceDetector", "()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;", "")]
    public unsafe ObFaceDetectorStep.TypeFaceDetector GetTypeFaceDetector () {
      var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTypeFaceDetector.()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;", this, null);
      return Java.Lang.Object.GetObject<ObFaceDetectorStep.TypeFaceDetector> (result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Replaces the step's snapshot on the Java side. The wrapper is kept alive until the call
    /// returns.
    /// </summary>
    [Register ("setFacialDataObject", "(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;)V", "")]
    public unsafe void SetFacialDataObject (ObFaceDetectorStep.FacialDataObject value) {
      try {
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setFacialDataObject.(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;)V", this, args);
      } finally {
        GC.KeepAlive (value);
      }
    }

    /// <summary>
    /// Replaces the detector kind on the Java side. Pass TypeFaceDetector.Selfie,
    /// TypeFaceDetector.VideoSelfie or null.
    /// </summary>
    [Register ("setTypeFaceDetector", "(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;)V", "")]
    public unsafe void SetTypeFaceDetector (ObFaceDetectorStep.TypeFaceDetector value) {
      try {
        JniArgumentValue* args = stackalloc JniArgumentValue [1];
        args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
        _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTypeFaceDetector.(Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;)V", this, args);
      } finally {
        GC.KeepAlive (value);
      }
    }

    /// <summary>
    /// The table records the Java class name and managed type. Each call names its member as
    /// "name.signature", split at the first dot. That key must exactly match the Java member's name
    /// and JNI signature, or the lookup fails when the call is made.
    /// </summary>
    static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep", typeof (ObFaceDetectorStep));

    /// <summary>
    /// Wraps the Java Companion class nested in the step. It exposes the TAG string held there.
    /// </summary>
    [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$Companion", DoNotGenerateAcw = true)]
    public sealed class Companion : Java.Lang.Object {
      internal static nint class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override nint ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// Wraps an existing Java Companion reference without constructing one. It is internal, so
      /// only this assembly and the runtime build wrappers this way.
      /// </summary>
      internal Companion (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
      }

      /// <summary>
      /// The only public constructor takes the marker type from Kotlin.Jvm.Internal as its single
      /// argument, matching the one-parameter JNI signature.
      /// </summary>
      [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
      public unsafe Companion (DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
        const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
        if (Handle != IntPtr.Zero)
          return;
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          // A null marker is sent as a Java null.
          args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
          var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
          SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance (signature, this, args);
        } finally {
          GC.KeepAlive (_constructor_marker);
        }
      }

      /// <summary>
      /// Read-only: only a getter is bound.
      /// </summary>
      public unsafe string TAG {
        [Register ("getTAG", "()Ljava/lang/String;", "")]
        get {
          var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTAG.()Ljava/lang/String;", this, null);
          // GetString copies the Java string into a managed string and releases the local
          // reference. A Java null yields null.
          return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
        }
      }

      /// <summary>
      /// The members table for the Companion class, separate from the outer step's table.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$Companion", typeof (ObFaceDetectorStep.Companion));
    }

    /// <summary>
    /// A parcelable snapshot holding an int step type, a byte flag and a text set. Implementing
    /// IParcelable lets Android pass it through parcels, using WriteToParcel to write it and the
    /// CREATOR class to read it back.
    /// </summary>
    [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject", DoNotGenerateAcw = true)]
    public sealed class FacialDataObject : Java.Lang.Object, IParcelable {
      /// <summary>
      /// Reads the Java static CREATOR field on every access rather than caching it. Each read
      /// looks up a wrapper for the returned reference.
      /// </summary>
      [Register ("CREATOR")]
      public static ObFaceDetectorStep.FacialDataObject.CREATOR Creator {
        get {
          var value = _members.StaticFields.GetObjectValue ("CREATOR.Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$CREATOR;");
          return Java.Lang.Object.GetObject<ObFaceDetectorStep.FacialDataObject.CREATOR> (value.Handle, JniHandleOwnership.TransferLocalRef);
        }
      }

      internal static nint class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override nint ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// Wraps an existing Java snapshot reference. The runtime uses it when a snapshot arrives
      /// from Java.
      /// </summary>
      internal FacialDataObject (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
      }

      /// <summary>
      /// Builds a snapshot from a parcel. The Java constructor reads the fields from the parcel in
      /// its own order; this wrapper only passes the parcel handle.
      /// </summary>
      [Register (".ctor", "(Landroid/os/Parcel;)V", "")]
      public unsafe FacialDataObject (Parcel parcel) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
        const string signature = "(Landroid/os/Parcel;)V";
        if (Handle != IntPtr.Zero)
          return;
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
          var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
          SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance (signature, this, args);
        } finally {
          GC.KeepAlive (parcel);
        }
      }

      /// <summary>
      /// The flag is a JNI byte here, while the step holds it as a boolean. A caller copying the
      /// step's InteractWithSaas must convert it to an sbyte itself.
      /// </summary>
      [Register (".ctor", "(IBLcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;)V", "")]
      public unsafe FacialDataObject (int stepTypeValue, sbyte interactWithSaas, ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector stylesStringsData) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
        const string signature = "(IBLcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;)V";
        if (Handle != IntPtr.Zero)
          return;
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [3];
          // The order must match (I, B, object) in the signature: the int first, then the byte,
          // then the text-set handle.
          args [0] = new JniArgumentValue (stepTypeValue);
          args [1] = new JniArgumentValue (interactWithSaas);
          args [2] = new JniArgumentValue (stylesStringsData == null ? IntPtr.Zero : stylesStringsData.Handle);
          var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
          SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance (signature, this, args);
        } finally {
          GC.KeepAlive (stylesStringsData);
        }
      }

      /// <summary>
      /// Read-only, like every property of this class, so a snapshot's values cannot be changed
      /// from managed code after construction.
      /// </summary>
      public unsafe sbyte InteractWithSaas {
        [Register ("getInteractWithSaas", "()B", "")]
        get {
          return _members.InstanceMethods.InvokeNonvirtualSByteMethod ("getInteractWithSaas.()B", this, null);
        }
      }

      /// <summary>
      /// Returns the int step type stored in the snapshot exactly as Java holds it, with no mapping
      /// to a step type object.
      /// </summary>
      public unsafe int StepTypeValue {
        [Register ("getStepTypeValue", "()I", "")]
        get {
          return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getStepTypeValue.()I", this, null);
        }
      }

      /// <summary>
      /// Returns a wrapper for the snapshot's text set. Changing its Title changes the Java object
      /// that the snapshot refers to.
      /// </summary>
      public unsafe ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector StylesStringsData {
        [Register ("getStylesStringsData", "()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", "")]
        get {
          var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStylesStringsData.()Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", this, null);
          return Java.Lang.Object.GetObject<ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }
      }

      /// <summary>
      /// Parcelable methods are invoked through the abstract path, which always dispatches
      /// virtually, so the Java class's own implementation answers.
      /// </summary>
      [Register ("describeContents", "()I", "")]
      public unsafe int DescribeContents () {
        return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
      }

      /// <summary>
      /// The flags enum is cast to its int value because the Java method takes an int. The parcel
      /// wrapper stays alive until Java finishes writing into it.
      /// </summary>
      [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
      public unsafe void WriteToParcel (Parcel parcel, [GeneratedEnum] ParcelableWriteFlags flags) {
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [2];
          args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
          args [1] = new JniArgumentValue ((int) flags);
          _members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
        } finally {
          GC.KeepAlive (parcel);
        }
      }

      /// <summary>
      /// The members table for the snapshot class. The nested CREATOR and text-set classes each
      /// keep their own table.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject", typeof (ObFaceDetectorStep.FacialDataObject));

      /// <summary>
      /// Wraps the Java creator object that Android uses to rebuild snapshots and to allocate
      /// snapshot arrays.
      /// </summary>
      [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$CREATOR", DoNotGenerateAcw = true)]
      public sealed class CREATOR : Java.Lang.Object, IParcelableCreator {
        internal static nint class_ref {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
          get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java creator reference, such as the one read by
        /// FacialDataObject.Creator.
        /// </summary>
        internal CREATOR (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Builds a new Java creator from a marker argument. The object usually used is the one in
        /// the static CREATOR field.
        /// </summary>
        [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
        public unsafe CREATOR (DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
          const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
          if (Handle != IntPtr.Zero)
            return;
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
            var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (signature, this, args);
          } finally {
            GC.KeepAlive (_constructor_marker);
          }
        }

        /// <summary>
        /// Returns the rebuilt snapshot typed as Java.Lang.Object, as IParcelableCreator requires.
        /// Callers cast it to FacialDataObject.
        /// </summary>
        [Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;", "")]
        public unsafe Java.Lang.Object CreateFromParcel (Parcel parcel) {
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
            var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("createFromParcel.(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;", this, args);
            return Java.Lang.Object.GetObject<Java.Lang.Object> (result.Handle, JniHandleOwnership.TransferLocalRef);
          } finally {
            GC.KeepAlive (parcel);
          }
        }

        /// <summary>
        /// The size is forwarded unchanged. Java's rules for array sizes apply, so a negative size
        /// causes an exception on the Java side.
        /// </summary>
        [Register ("newArray", "(I)[Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;", "")]
        public unsafe Java.Lang.Object[] NewArray (int size) {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          args [0] = new JniArgumentValue (size);
          var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("newArray.(I)[Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject;", this, args);
          // GetArray copies the Java array into a new managed FacialDataObject array of the same
          // length, which is returned as Java.Lang.Object[].
          return (ObFaceDetectorStep.FacialDataObject[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (ObFaceDetectorStep.FacialDataObject));
        }

        /// <summary>
        /// The members table for the snapshot creator class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$CREATOR", typeof (ObFaceDetectorStep.FacialDataObject.CREATOR));
      }

      /// <summary>
      /// Holds the eleven display texts for the detector screen. It is parcelable, so it can travel
      /// inside a snapshot or on its own.
      /// </summary>
      [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector", DoNotGenerateAcw = true)]
      public sealed class StylesStringsDataFaceDetector : Java.Lang.Object, IParcelable {
        /// <summary>
        /// Reads this class's own static CREATOR field on each access. This is distinct from
        /// FacialDataObject.Creator.
        /// </summary>
        [Register ("CREATOR")]
        public static ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector.CREATOR Creator {
          get {
            var value = _members.StaticFields.GetObjectValue ("CREATOR.Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector$CREATOR;");
            return Java.Lang.Object.GetObject<ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector.CREATOR> (value.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        internal static nint class_ref {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers {
          get { return _members; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override nint ThresholdClass {
          get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable (DebuggerBrowsableState.Never)]
        [EditorBrowsable (EditorBrowsableState.Never)]
        protected override Type ThresholdType {
          get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java text-set reference without creating one.
        /// </summary>
        internal StylesStringsDataFaceDetector (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
        }

        /// <summary>
        /// Rebuilds a text set from a parcel. The Java constructor reads the texts in its own
        /// order.
        /// </summary>
        [Register (".ctor", "(Landroid/os/Parcel;)V", "")]
        public unsafe StylesStringsDataFaceDetector (Parcel parcel) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
          const string signature = "(Landroid/os/Parcel;)V";
          if (Handle != IntPtr.Zero)
            return;
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
            var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (signature, this, args);
          } finally {
            GC.KeepAlive (parcel);
          }
        }

        /// <summary>
        /// Creates the text set from eleven strings. Their order must match the eleven String slots
        /// of the Java constructor.
        /// </summary>
        [Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "")]
        public unsafe StylesStringsDataFaceDetector (string title, string bottomBarItemText, string onlyOneFaceText, string comeCloserText, string getAwayText, string waitingFaceText, string faceOkText, string lookFowardText, string liftDeviceText, string takeDownDeviceText, string lowBPSAlert) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
          const string signature = "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V";
          if (Handle != IntPtr.Zero)
            return;
          // Position decides which Java parameter each text fills. For example, title goes to slot
          // 0 and lowBPSAlert to slot 10, so inserting an entry shifts every later text.
          string[] texts = { title, bottomBarItemText, onlyOneFaceText, comeCloserText, getAwayText, waitingFaceText, faceOkText, lookFowardText, liftDeviceText, takeDownDeviceText, lowBPSAlert };
          // Holds one JNI string handle per text, in the same order as texts.
          nint[] nativeTexts = new nint [texts.Length];
          // NewString creates a JNI local reference for each text. All eleven are created before
          // the Java call.
          for (int index = 0; index < texts.Length; index++)
            nativeTexts [index] = JNIEnv.NewString (texts [index]);
          try {
            // The count of 11 must equal texts.Length, because the loop writes args up to
            // nativeTexts.Length and the buffer has no more room than this.
            JniArgumentValue* args = stackalloc JniArgumentValue [11];
            for (int index = 0; index < nativeTexts.Length; index++)
              args [index] = new JniArgumentValue (nativeTexts [index]);
            // Uses the same Start, SetHandle, Finish sequence as the other constructors, with all
            // eleven string handles.
            var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
            SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (signature, this, args);
          } finally {
            // The local references are deleted only after FinishCreateInstance, since the Java
            // constructor reads them during that call. Deleting them in finally frees the slots
            // even if construction throws.
            foreach (nint nativeText in nativeTexts)
              JNIEnv.DeleteLocalRef (nativeText);
          }
        }

        /// <summary>
        /// Each text getter calls Java every time and returns a new managed copy. Nothing is
        /// cached, so a change made on the Java side shows on the next read.
        /// </summary>
        public unsafe string BottomBarItemText {
          [Register ("getBottomBarItemText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBottomBarItemText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string ComeCloserText {
          [Register ("getComeCloserText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getComeCloserText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string FaceOkText {
          [Register ("getFaceOkText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getFaceOkText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string GetAwayText {
          [Register ("getGetAwayText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGetAwayText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string LiftDeviceText {
          [Register ("getLiftDeviceText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLiftDeviceText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string LookFowardText {
          [Register ("getLookFowardText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLookFowardText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string LowBPSAlert {
          [Register ("getLowBPSAlert", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLowBPSAlert.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string OnlyOneFaceText {
          [Register ("getOnlyOneFaceText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getOnlyOneFaceText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        public unsafe string TakeDownDeviceText {
          [Register ("getTakeDownDeviceText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTakeDownDeviceText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        /// <summary>
        /// Title is the only text with a setter. The other ten can only be set through the
        /// constructor.
        /// </summary>
        public unsafe string Title {
          [Register ("getTitle", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTitle.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
          [Register ("setTitle", "(Ljava/lang/String;)V", "")]
          set {
            // The value becomes a local reference that lives only for the setter call. The finally
            // block deletes it whether or not Java throws.
            nint nativeValue = JNIEnv.NewString (value);
            try {
              JniArgumentValue* args = stackalloc JniArgumentValue [1];
              args [0] = new JniArgumentValue (nativeValue);
              _members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTitle.(Ljava/lang/String;)V", this, args);
            } finally {
              JNIEnv.DeleteLocalRef (nativeValue);
            }
          }
        }

        public unsafe string WaitingFaceText {
          [Register ("getWaitingFaceText", "()Ljava/lang/String;", "")]
          get {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getWaitingFaceText.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
          }
        }

        /// <summary>
        /// Asks the Java class for its parcel content flags through the abstract, always-virtual
        /// path.
        /// </summary>
        [Register ("describeContents", "()I", "")]
        public unsafe int DescribeContents () {
          return _members.InstanceMethods.InvokeAbstractInt32Method ("describeContents.()I", this, null);
        }

        /// <summary>
        /// Writes this text set into the parcel. The Java implementation decides the field order,
        /// which its parcel constructor must read back in the same order.
        /// </summary>
        [Register ("writeToParcel", "(Landroid/os/Parcel;I)V", "")]
        public unsafe void WriteToParcel (Parcel parcel, [GeneratedEnum] ParcelableWriteFlags flags) {
          try {
            JniArgumentValue* args = stackalloc JniArgumentValue [2];
            args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
            args [1] = new JniArgumentValue ((int) flags);
            _members.InstanceMethods.InvokeAbstractVoidMethod ("writeToParcel.(Landroid/os/Parcel;I)V", this, args);
          } finally {
            GC.KeepAlive (parcel);
          }
        }

        /// <summary>
        /// The members table for the text-set class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector", typeof (ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector));

        /// <summary>
        /// Wraps the Java creator that rebuilds text sets from parcels and allocates text-set
        /// arrays.
        /// </summary>
        [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector$CREATOR", DoNotGenerateAcw = true)]
        public sealed class CREATOR : Java.Lang.Object, IParcelableCreator {
          internal static nint class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
          }

          [DebuggerBrowsable (DebuggerBrowsableState.Never)]
          [EditorBrowsable (EditorBrowsableState.Never)]
          public override JniPeerMembers JniPeerMembers {
            get { return _members; }
          }

          [DebuggerBrowsable (DebuggerBrowsableState.Never)]
          [EditorBrowsable (EditorBrowsableState.Never)]
          protected override nint ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
          }

          [DebuggerBrowsable (DebuggerBrowsableState.Never)]
          [EditorBrowsable (EditorBrowsableState.Never)]
          protected override Type ThresholdType {
            get { return _members.ManagedPeerType; }
          }

          /// <summary>
          /// Wraps an existing Java reference to this creator.
          /// </summary>
          internal CREATOR (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
          }

          /// <summary>
          /// Builds a new Java creator for text sets from a marker argument.
          /// </summary>
          [Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
          public unsafe CREATOR (DefaultConstructorMarker _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
            const string signature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
            if (Handle != IntPtr.Zero)
              return;
            try {
              JniArgumentValue* args = stackalloc JniArgumentValue [1];
              args [0] = new JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
              var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
              SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
              _members.InstanceMethods.FinishCreateInstance (signature, this, args);
            } finally {
              GC.KeepAlive (_constructor_marker);
            }
          }

          /// <summary>
          /// Returns the rebuilt text set typed as Java.Lang.Object. Callers cast it to
          /// StylesStringsDataFaceDetector.
          /// </summary>
          [Register ("createFromParcel", "(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", "")]
          public unsafe Java.Lang.Object CreateFromParcel (Parcel parcel) {
            try {
              JniArgumentValue* args = stackalloc JniArgumentValue [1];
              args [0] = new JniArgumentValue (parcel == null ? IntPtr.Zero : parcel.Handle);
              var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("createFromParcel.(Landroid/os/Parcel;)Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", this, args);
              return Java.Lang.Object.GetObject<Java.Lang.Object> (result.Handle, JniHandleOwnership.TransferLocalRef);
            } finally {
              GC.KeepAlive (parcel);
            }
          }

          /// <summary>
          /// Forwards the size unchanged and copies the resulting Java array into a managed
          /// StylesStringsDataFaceDetector array of the same length.
          /// </summary>
          [Register ("newArray", "(I)[Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", "")]
          public unsafe Java.Lang.Object[] NewArray (int size) {
            JniArgumentValue* args = stackalloc JniArgumentValue [1];
            args [0] = new JniArgumentValue (size);
            var result = _members.InstanceMethods.InvokeAbstractObjectMethod ("newArray.(I)[Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector;", this, args);
            return (ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector));
          }

          /// <summary>
          /// The members table for the text-set creator class.
          /// </summary>
          static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$FacialDataObject$StylesStringsDataFaceDetector$CREATOR", typeof (ObFaceDetectorStep.FacialDataObject.StylesStringsDataFaceDetector.CREATOR));
        }
      }
    }

    /// <summary>
    /// The step's result type, derived from ObStepResult. It carries a captured bitmap.
    /// </summary>
    [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$ObFaceDetectorResult", DoNotGenerateAcw = true)]
    public sealed class ObFaceDetectorResult : ObStepResult {
      internal static nint class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override nint ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// Wraps an existing Java result reference, as the runtime does when a result comes back from
      /// Java.
      /// </summary>
      internal ObFaceDetectorResult (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
      }

      /// <summary>
      /// Builds a result from a bitmap alone. Any result code is left to the Java constructor.
      /// </summary>
      [Register (".ctor", "(Landroid/graphics/Bitmap;)V", "")]
      public unsafe ObFaceDetectorResult (Bitmap bmpImage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
        const string signature = "(Landroid/graphics/Bitmap;)V";
        if (Handle != IntPtr.Zero)
          return;
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          args [0] = new JniArgumentValue (bmpImage == null ? IntPtr.Zero : bmpImage.Handle);
          var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
          SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance (signature, this, args);
        } finally {
          GC.KeepAlive (bmpImage);
        }
      }

      /// <summary>
      /// The code is a boxed Java Integer, so a null code can be passed as a Java null. The slots
      /// follow the signature: the Integer first, then the Bitmap.
      /// </summary>
      [Register (".ctor", "(Ljava/lang/Integer;Landroid/graphics/Bitmap;)V", "")]
      public unsafe ObFaceDetectorResult (Java.Lang.Integer resultCode, Bitmap bmpImage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
        const string signature = "(Ljava/lang/Integer;Landroid/graphics/Bitmap;)V";
        if (Handle != IntPtr.Zero)
          return;
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [2];
          args [0] = new JniArgumentValue (resultCode == null ? IntPtr.Zero : resultCode.Handle);
          args [1] = new JniArgumentValue (bmpImage == null ? IntPtr.Zero : bmpImage.Handle);
          var instance = _members.InstanceMethods.StartCreateInstance (signature, GetType (), args);
          SetHandle (instance.Handle, JniHandleOwnership.TransferLocalRef);
          _members.InstanceMethods.FinishCreateInstance (signature, this, args);
        } finally {
          GC.KeepAlive (resultCode);
          GC.KeepAlive (bmpImage);
        }
      }

      /// <summary>
      /// Returns a wrapper for the same Java bitmap the result holds, not a copy. Changing or
      /// recycling it affects the bitmap inside the result.
      /// </summary>
      public unsafe Bitmap BmpImage {
        [Register ("getBmpImage", "()Landroid/graphics/Bitmap;", "")]
        get {
          var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBmpImage.()Landroid/graphics/Bitmap;", this, null);
          return Java.Lang.Object.GetObject<Bitmap> (result.Handle, JniHandleOwnership.TransferLocalRef);
        }
      }

      /// <summary>
      /// The members table for the result class.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$ObFaceDetectorResult", typeof (ObFaceDetectorStep.ObFaceDetectorResult));
    }

    /// <summary>
    /// Wraps the Java enum of detector kinds. It exposes the two constants SELFIE and VIDEO_SELFIE.
    /// </summary>
    [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector", DoNotGenerateAcw = true)]
    public sealed class TypeFaceDetector : Java.Lang.Enum {
      /// <summary>
      /// Reads the static SELFIE field on each access and returns the wrapper bound to that Java
      /// constant.
      /// </summary>
      [Register ("SELFIE")]
      public static ObFaceDetectorStep.TypeFaceDetector Selfie {
        get {
          var value = _members.StaticFields.GetObjectValue ("SELFIE.Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;");
          return Java.Lang.Object.GetObject<ObFaceDetectorStep.TypeFaceDetector> (value.Handle, JniHandleOwnership.TransferLocalRef);
        }
      }

      /// <summary>
      /// Reads the static VIDEO_SELFIE field on each access, in the same way as Selfie.
      /// </summary>
      [Register ("VIDEO_SELFIE")]
      public static ObFaceDetectorStep.TypeFaceDetector VideoSelfie {
        get {
          var value = _members.StaticFields.GetObjectValue ("VIDEO_SELFIE.Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;");
          return Java.Lang.Object.GetObject<ObFaceDetectorStep.TypeFaceDetector> (value.Handle, JniHandleOwnership.TransferLocalRef);
        }
      }

      internal static nint class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override nint ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      /// <summary>
      /// Wraps an existing Java enum reference, such as a value returned by GetTypeFaceDetector.
      /// </summary>
      internal TypeFaceDetector (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
      }

      /// <summary>
      /// Looks up a constant by its exact Java name, such as "SELFIE". A name that matches no
      /// constant makes the Java side throw.
      /// </summary>
      [Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;", "")]
      public static unsafe ObFaceDetectorStep.TypeFaceDetector ValueOf (string p0) {
        // The name is turned into a local reference that is deleted in finally once the lookup
        // returns.
        nint nativeName = JNIEnv.NewString (p0);
        try {
          JniArgumentValue* args = stackalloc JniArgumentValue [1];
          args [0] = new JniArgumentValue (nativeName);
          var result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;", args);
          return Java.Lang.Object.GetObject<ObFaceDetectorStep.TypeFaceDetector> (result.Handle, JniHandleOwnership.TransferLocalRef);
        } finally {
          JNIEnv.DeleteLocalRef (nativeName);
        }
      }

      /// <summary>
      /// Calls Java's values() and copies the constants into a new managed array, in declaration
      /// order.
      /// </summary>
      [Register ("values", "()[Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;", "")]
      public static unsafe ObFaceDetectorStep.TypeFaceDetector[] Values () {
        var result = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector;", null);
        return (ObFaceDetectorStep.TypeFaceDetector[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (ObFaceDetectorStep.TypeFaceDetector));
      }

      /// <summary>
      /// The members table for the enum class, used for its static fields and static methods.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$TypeFaceDetector", typeof (ObFaceDetectorStep.TypeFaceDetector));
    }

    /// <summary>
    /// Wraps a Java nested class that has no members bound here. Its only constructor is internal,
    /// so managed code outside this assembly cannot create one.
    /// </summary>
    [Register ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$WhenMappings", DoNotGenerateAcw = true)]
    public sealed class WhenMappings : Java.Lang.Object {
      internal static nint class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      public override JniPeerMembers JniPeerMembers {
        get { return _members; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override nint ThresholdClass {
        get { return _members.JniPeerType.PeerReference.Handle; }
      }

      [DebuggerBrowsable (DebuggerBrowsableState.Never)]
      [EditorBrowsable (EditorBrowsableState.Never)]
      protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
      }

      internal WhenMappings (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
      }

      /// <summary>
      /// The members table for this nested class. It is used only for the class handle and for
      /// dispatch.
      /// </summary>
      static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/commons/entity/step/facial/ObFaceDetectorStep$WhenMappings", typeof (ObFaceDetectorStep.WhenMappings));
    }
  }
}
