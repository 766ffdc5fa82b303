/*
 * Gives C# code access to a Java onboarding object over JNI. Each property accessor and method
 * looks up a Java method by name and signature in the shared _members table, turns its managed
 * arguments into JNI values, and calls that method on this object's handle. Returned local
 * references become managed strings, byte arrays, lists or wrapped objects. The one Java instance
 * is reached through the static Instance property. The StepFinish, WorkFlowError and
 * WorkFlowFinish events share one weakly held listener implementor: it is installed as
 * WorkflowListener when the first handler is added and cleared once no handlers remain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Melnodex.Dobbackend;
using Com.Melnodex.Dobbackend.Library.Entities;
using Com.Melnodex.Doblogger;
using Com.Melnodex.Onboarding.Bam2.Presenter;
using Com.Melnodex.Onboarding.Capturer.Entity.Mrz;
using Com.Melnodex.Onboarding.Commons.Entity;
using Com.Melnodex.Onboarding.Commons.Entity.Step;
using Com.Melnodex.Onboarding.Commons.Entity.Workflow;
using Java.Interop;
using Java.Lang;
using Org.Json;

namespace Com.Melnodex.Onboarding {
	/// <summary>
	/// This class binds the Java class com/melnodex/onboarding/ObCore. DoNotGenerateAcw is set, so
	/// no Java wrapper class is generated and the existing Java class is used as it is. The class
	/// implements the device-registration, status and step-view interfaces by forwarding each
	/// callback to the Java object.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/ObCore", DoNotGenerateAcw=true)]
	public sealed class ObCore : global::Java.Lang.Object, global::Com.Melnodex.Dobbackend.IDoBBackend.IDoBBackendListener.INewDeviceListener, global::Com.Melnodex.Onboarding.Commons.Entity.IObStatusChanged, global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView {

		/// <summary>
		/// Weak reference to the listener implementor shared by all three events. While its target
		/// is alive, each add or remove on any of those events works on that same implementor, so
		/// WorkflowListener is not replaced. Because the reference is weak, this field alone does
		/// not keep the implementor alive. If it has been collected, the next add creates a new one
		/// and installs it again.
		/// </summary>
		global::System.WeakReference weak_implementor___SetWorkflowListener;

		/// <summary>
		/// Reads the Java static field INSTANCE, matched by name and type signature, and wraps the
		/// local reference that comes back. TransferLocalRef gives that reference to the wrapper,
		/// so no separate DeleteLocalRef is needed. Every read crosses JNI again, so keep the
		/// result in a local when you use it several times in a row.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Melnodex.Onboarding.ObCore Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObCore> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/melnodex/onboarding/ObCore;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// JNI class handle of the registered Java class, taken from _members. It stays valid for
		/// the life of the process because _members is static and readonly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the static _members table, so the base Java.Lang.Object resolves this object's
		/// fields and methods against ObCore's Java class and not against a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's own Java class to the base Java.Lang.Object, which uses it
		/// together with ThresholdType when it resolves calls for this object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass. Both come from the same _members table, so they
		/// always describe the same class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// GetObject uses this constructor to wrap an existing Java reference, and transfer decides
		/// whether the wrapper takes over that reference and later releases it. It is internal, so
		/// code outside the assembly gets an ObCore from Instance or from a Java call that returns
		/// one, and never creates a new Java object.
		/// </summary>
		internal ObCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// String property backed by getBamClientId and setBamClientId. JNIEnv.GetString turns the
		/// returned java.lang.String into a new C# string and releases the local reference because
		/// of TransferLocalRef. A null Java string becomes a null C# string.
		/// </summary>
		public unsafe string BamClientId {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getBamClientId' and count(parameter)=0]"
			[Register ("getBamClientId", "()Ljava/lang/String;", "")]
			get {
				 return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBamClientId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setBamClientId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBamClientId", "(Ljava/lang/String;)V", "")]
			set {
				// The Java copy of value is created before the try, so the finally can release it
				// whether or not the call throws. A thread can hold only a limited number of local
				// references, which is why each setter deletes its own.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setBamClientId.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// A nonvirtual call runs ObCore's own setBamClientId directly, without virtual
					// dispatch. The stackalloc'd argument block lives only for this call.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same get and set pattern as BamClientId, using getBamUID and setBamUID. Each read builds
		/// a new C# string, so compare two reads with string equality, not reference equality.
		/// </summary>
		public unsafe string BamUID {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getBamUID' and count(parameter)=0]"
			[Register ("getBamUID", "()Ljava/lang/String;", "")]
			get {
				 return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBamUID.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setBamUID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setBamUID", "(Ljava/lang/String;)V", "")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setBamUID.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deleted in finally, so the local reference is released even when the Java
					// method throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The getter wraps the returned Java object as IDobLog through GetObject. The setter casts
		/// value to Java.Lang.Object to get its handle, so a value must be a Java-backed object. A
		/// plain C# class that only implements IDobLog fails that cast with InvalidCastException
		/// before any call is made.
		/// </summary>
		public unsafe global::Com.Melnodex.Doblogger.IDobLog DobLog {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getDobLog' and count(parameter)=0]"
			[Register ("getDobLog", "()Lcom/melnodex/doblogger/DobLog;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Doblogger.IDobLog> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDobLog.()Lcom/melnodex/doblogger/DobLog;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setDobLog' and count(parameter)=1 and parameter[1][@type='com.melnodex.doblogger.DobLog']]"
			[Register ("setDobLog", "(Lcom/melnodex/doblogger/DobLog;)V", "")]
			set {
				const string __id = "setDobLog.(Lcom/melnodex/doblogger/DobLog;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null interface value goes to Java as a null reference (IntPtr.Zero).
					// Interfaces cannot overload ==, so a direct null check is enough here.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// KeepAlive keeps the managed wrapper reachable until Java has returned.
					// Without it, the wrapper could be finalized during the call and release the
					// handle Java is still reading.
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The getter wraps the returned java.util.ArrayList as a JavaList&lt;string&gt;, so reads
		/// and writes through it go over JNI to the ArrayList that getIdentifiers returned, not to
		/// a managed snapshot. The setter accepts any IList&lt;string&gt; and passes Java a local
		/// reference made from it.
		/// </summary>
		public unsafe global::System.Collections.Generic.IList<string> Identifiers {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getIdentifiers' and count(parameter)=0]"
			[Register ("getIdentifiers", "()Ljava/util/ArrayList;", "")]
			get {
				 return global::Android.Runtime.JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIdentifiers.()Ljava/util/ArrayList;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setIdentifiers' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
			[Register ("setIdentifiers", "(Ljava/util/ArrayList;)V", "")]
			set {
				// Made before the try so the finally can delete it. It is a local reference the
				// setter owns, whatever kind of list value is.
				IntPtr native_value = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (value);
				const string __id = "setIdentifiers.(Ljava/util/ArrayList;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// The local list reference is released first. KeepAlive then holds value until
					// this point, so a JavaList value cannot be finalized during the call.
					JNIEnv.DeleteLocalRef (native_value);
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Bitmap property. Both the getter and the setter allow null, which travels across JNI as
		/// a null reference. The getter returns a wrapper for the Java Bitmap, so calling Recycle
		/// on it affects the same bitmap the Java object holds.
		/// </summary>
		public unsafe global::Android.Graphics.Bitmap LargeData {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getLargeData' and count(parameter)=0]"
			[Register ("getLargeData", "()Landroid/graphics/Bitmap;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLargeData.()Landroid/graphics/Bitmap;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setLargeData' and count(parameter)=1 and parameter[1][@type='android.graphics.Bitmap']]"
			[Register ("setLargeData", "(Landroid/graphics/Bitmap;)V", "")]
			set {
				const string __id = "setLargeData.(Landroid/graphics/Bitmap;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Casting to object forces a plain reference check for null. This avoids any
					// == operator defined on the class type, which interface-typed setters such as
					// DobLog do not need to worry about.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Step-view listener held by the Java object. ObCore itself implements
		/// IObStepListener.IView, so Instance has the right type to be assigned here. Like DobLog,
		/// a value must be Java-backed to pass the cast in the setter.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView Listener {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getListener' and count(parameter)=0]"
			[Register ("getListener", "()Lcom/melnodex/onboarding/commons/entity/step/ObStepListener$View;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Step.IObStepListener.IView> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getListener.()Lcom/melnodex/onboarding/commons/entity/step/ObStepListener$View;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setListener' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStepListener.View']]"
			[Register ("setListener", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepListener$View;)V", "")]
			set {
				const string __id = "setListener.(Lcom/melnodex/onboarding/commons/entity/step/ObStepListener$View;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value clears the listener on the Java side, passed as IntPtr.Zero.
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Untyped Java object. The getter returns a plain Java.Lang.Object wrapper, so to view the
		/// result as a Java interface use JavaCast, not a C# cast, which would fail on a wrapper
		/// that does not implement it.
		/// </summary>
		public unsafe global::Java.Lang.Object LockPassport {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getLockPassport' and count(parameter)=0]"
			[Register ("getLockPassport", "()Ljava/lang/Object;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLockPassport.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setLockPassport' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
			[Register ("setLockPassport", "(Ljava/lang/Object;)V", "")]
			set {
				const string __id = "setLockPassport.(Ljava/lang/Object;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// Any Java.Lang.Object subclass, including boxed Java values, can be stored
					// here, because the Java parameter type is java.lang.Object.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// MRZData property with the same wrap-on-get and handle-on-set conversions as the other
		/// object properties. Null is allowed both ways.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Capturer.Entity.Mrz.MRZData MrzData {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getMrzData' and count(parameter)=0]"
			[Register ("getMrzData", "()Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Capturer.Entity.Mrz.MRZData> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMrzData.()Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setMrzData' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.capturer.entity.mrz.MRZData']]"
			[Register ("setMrzData", "(Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;)V", "")]
			set {
				const string __id = "setMrzData.(Lcom/melnodex/onboarding/capturer/entity/mrz/MRZData;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// The getter returns a wrapper over the Java JSONObject. Changing it with its Put methods
		/// changes the object that getNfcResult returned, and that change is visible to the Java
		/// side if the getter hands out its own field.
		/// </summary>
		public unsafe global::Org.Json.JSONObject NfcResult {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getNfcResult' and count(parameter)=0]"
			[Register ("getNfcResult", "()Lorg/json/JSONObject;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getNfcResult.()Lorg/json/JSONObject;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setNfcResult' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
			[Register ("setNfcResult", "(Lorg/json/JSONObject;)V", "")]
			set {
				const string __id = "setNfcResult.(Lorg/json/JSONObject;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value gives Java a null JSONObject reference. No JSON text is
					// serialized or copied here, only the object handle.
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Events delegate held by the Java object. InitNewDevice also takes an OBEventsDelegate
		/// argument, but nothing shown here ties that argument to this property, so read it back
		/// rather than assume they match.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate OBEventsDelegateListener {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getOBEventsDelegateListener' and count(parameter)=0]"
			[Register ("getOBEventsDelegateListener", "()Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getOBEventsDelegateListener.()Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setOBEventsDelegateListener' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.workflow.OBEventsDelegate']]"
			[Register ("setOBEventsDelegateListener", "(Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;)V", "")]
			set {
				const string __id = "setOBEventsDelegateListener.(Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// BAM2 presenter property, passed and returned as a Java object handle in the same way as
		/// the other reference-typed properties.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2 ObBAM {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getObBAM' and count(parameter)=0]"
			[Register ("getObBAM", "()Lcom/melnodex/onboarding/bam2/presenter/BAM2;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Bam2.Presenter.BAM2> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getObBAM.()Lcom/melnodex/onboarding/bam2/presenter/BAM2;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setObBAM' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.bam2.presenter.BAM2']]"
			[Register ("setObBAM", "(Lcom/melnodex/onboarding/bam2/presenter/BAM2;)V", "")]
			set {
				const string __id = "setObBAM.(Lcom/melnodex/onboarding/bam2/presenter/BAM2;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Status-change listener. ObCore implements IObStatusChanged itself, so Instance can be
		/// assigned. Its OnStatusChanged forwards to Java's onStatusChanged through a virtual call.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.IObStatusChanged ObStatusChanged {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getObStatusChanged' and count(parameter)=0]"
			[Register ("getObStatusChanged", "()Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.IObStatusChanged> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getObStatusChanged.()Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setObStatusChanged' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.ObStatusChanged']]"
			[Register ("setObStatusChanged", "(Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;)V", "")]
			set {
				const string __id = "setObStatusChanged.(Lcom/melnodex/onboarding/commons/entity/ObStatusChanged;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// Android Context property. Any Context wrapper can be passed, for example an Activity.
		/// Only the handle crosses JNI, and KeepAlive holds the wrapper until the call ends.
		/// </summary>
		public unsafe global::Android.Content.Context StartActivityContext {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getStartActivityContext' and count(parameter)=0]"
			[Register ("getStartActivityContext", "()Landroid/content/Context;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getStartActivityContext.()Landroid/content/Context;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setStartActivityContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("setStartActivityContext", "(Landroid/content/Context;)V", "")]
			set {
				const string __id = "setStartActivityContext.(Landroid/content/Context;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		/// <summary>
		/// String property for getTokenAuth and setTokenAuth. A C# null is converted to a null Java
		/// string, and the returned value is a new C# string on each read.
		/// </summary>
		public unsafe string TokenAuth {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getTokenAuth' and count(parameter)=0]"
			[Register ("getTokenAuth", "()Ljava/lang/String;", "")]
			get {
				 return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTokenAuth.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setTokenAuth' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTokenAuth", "(Ljava/lang/String;)V", "")]
			set {
				// The argument is converted before the try, and the local reference is deleted in
				// finally, as in the other string setters.
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTokenAuth.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Same conversion as TokenAuth, using getTokenDob and setTokenDob. No value is cached on
		/// the managed side, so every read asks Java again.
		/// </summary>
		public unsafe string TokenDob {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getTokenDob' and count(parameter)=0]"
			[Register ("getTokenDob", "()Ljava/lang/String;", "")]
			get {
				 return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTokenDob.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setTokenDob' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setTokenDob", "(Ljava/lang/String;)V", "")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setTokenDob.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// String property for getUserId and setUserId, using the same create-call-delete sequence
		/// for its argument.
		/// </summary>
		public unsafe string UserId {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getUserId' and count(parameter)=0]"
			[Register ("getUserId", "()Ljava/lang/String;", "")]
			get {
				 return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getUserId.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setUserId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setUserId", "(Ljava/lang/String;)V", "")]
			set {
				IntPtr native_value = JNIEnv.NewString (value);
				const string __id = "setUserId.(Ljava/lang/String;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Workflow property. The getter wraps the Java ObWorkflow object, and the setter passes
		/// its handle or null.
		/// </summary>
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflow Workflow {
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getWorkflow' and count(parameter)=0]"
			[Register ("getWorkflow", "()Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflow;", "")]
			get {
				 return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.ObWorkflow> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getWorkflow.()Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflow;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setWorkflow' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.workflow.ObWorkflow']]"
			[Register ("setWorkflow", "(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflow;)V", "")]
			set {
				const string __id = "setWorkflow.(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflow;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (((object) value) == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getWorkflowListener' and count(parameter)=0]"
		public unsafe global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener WorkflowListener {
			// Returns whichever listener Java currently holds. That may be the implementor
			// installed by the events below, seen here as IObWorkflowListener.
			[Register ("getWorkflowListener", "()Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;", "")] get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getWorkflowListener.()Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setWorkflowListener' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.workflow.ObWorkflowListener']]"
			[Register ("setWorkflowListener", "(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;)V", "")] set {
				// The three events write this property. Setting it directly replaces the
				// implementor they installed, but the weak field still points to that implementor.
				// Later event adds reuse it without installing it again, so handlers added
				// afterwards go to an implementor Java no longer holds.
				const string __id = "setWorkflowListener.(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getFacialScanResult' and count(parameter)=0]"
		[Register ("getFacialScanResult", "()[B", "")]
		public unsafe byte[] GetFacialScanResult ()
		{
			// JNIEnv.GetArray builds a managed byte[] from the Java byte[] that
			// getFacialScanResult returns, and TransferLocalRef releases the Java reference. A
			// null Java array gives null. Changing the returned array does not change the Java
			// array; call SetFacialScanResult to store new bytes.
			const string __id = "getFacialScanResult.()[B";

			try {
				// The cast is needed because GetArray returns System.Array for the element type
				// given, here byte.
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getScanBack' and count(parameter)=0]"
		[Register ("getScanBack", "()[B", "")]
		public unsafe byte[] GetScanBack ()
		{
			// Reads getScanBack as a new managed byte[] on each call. A 2 MB result means 2 MB
			// copied over JNI every time, so keep the result rather than calling repeatedly.
			const string __id = "getScanBack.()[B";

			try {
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getScanFront' and count(parameter)=0]"
		[Register ("getScanFront", "()[B", "")]
		public unsafe byte[] GetScanFront ()
		{
			// Same conversion as GetScanBack, using getScanFront. A null Java result becomes null.
			const string __id = "getScanFront.()[B";

			try {
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='getScanPassport' and count(parameter)=0]"
		[Register ("getScanPassport", "()[B", "")]
		public unsafe byte[] GetScanPassport ()
		{
			// Same conversion, using getScanPassport. Each call returns a different managed array
			// instance, even if the Java contents have not changed.
			const string __id = "getScanPassport.()[B";

			try {
				return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='initDoBLog' and count(parameter)=0]"
		[Register ("initDoBLog", "()V", "")]
		public unsafe void InitDoBLog ()
		{
			// Calls initDoBLog with no arguments. Any effect happens in the Java object, and no
			// managed state changes here.
			const string __id = "initDoBLog.()V";

			try {

				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='initNewDevice' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.commons.entity.workflow.ObWorkflowListener'] and parameter[2][@type='com.melnodex.onboarding.ObBaseActivity'] and parameter[3][@type='com.melnodex.onboarding.commons.entity.workflow.OBEventsDelegate']]"
		[Register ("initNewDevice", "(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;Lcom/melnodex/onboarding/ObBaseActivity;Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;)V", "")]
		public unsafe void InitNewDevice (global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener obWorkflowListener, global::Com.Melnodex.Onboarding.ObBaseActivity obBaseActivity, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IOBEventsDelegate OBEventsDelegateListener)
		{
			// Each of the three arguments may be null and is then passed as a null Java reference.
			// The two interface arguments must be Java-backed, as with the interface-typed
			// setters. obBaseActivity is a class type, so it is checked with the object cast.
			const string __id = "initNewDevice.(Lcom/melnodex/onboarding/commons/entity/workflow/ObWorkflowListener;Lcom/melnodex/onboarding/ObBaseActivity;Lcom/melnodex/onboarding/commons/entity/workflow/OBEventsDelegate;)V";

			try {
				// Three JNI argument slots, filled in the same order as the Java signature:
				// workflow listener, base activity, events delegate.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (obWorkflowListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) obWorkflowListener).Handle);
				__args [1] = new JniArgumentValue (((object) obBaseActivity) == null ? IntPtr.Zero : ((global::Java.Lang.Object) obBaseActivity).Handle);
				__args [2] = new JniArgumentValue (OBEventsDelegateListener == null ? IntPtr.Zero : ((global::Java.Lang.Object) OBEventsDelegateListener).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// All three wrappers are kept reachable until initNewDevice returns, so none of
				// their handles can be released during the call.
				GC.KeepAlive (obWorkflowListener);
				GC.KeepAlive (obBaseActivity);
				GC.KeepAlive (OBEventsDelegateListener);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='onNewDeviceError' and count(parameter)=1 and parameter[1][@type='com.melnodex.dobbackend.library.entities.ErrorCode']]"
		[Register ("onNewDeviceError", "(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V", "")]
		public unsafe void OnNewDeviceError (global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode errorCode)
		{
			// Implements the new-device listener callback by forwarding to Java's
			// onNewDeviceError. C# code holding ObCore as INewDeviceListener reaches the Java
			// implementation through this method.
			const string __id = "onNewDeviceError.(Lcom/melnodex/dobbackend/library/entities/ErrorCode;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				// A virtual JNI call, unlike the nonvirtual calls in the properties: if the Java
				// object's class overrides onNewDeviceError, the override runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (errorCode);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='onNewDeviceFinish' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("onNewDeviceFinish", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe void OnNewDeviceFinish (string jsonResponse, string tokenAuth)
		{
			// Both strings are converted before the try, and each is deleted in finally after the
			// virtual call to onNewDeviceFinish. Null strings go to Java as null.
			IntPtr native_jsonResponse = JNIEnv.NewString (jsonResponse);
			IntPtr native_tokenAuth = JNIEnv.NewString (tokenAuth);
			const string __id = "onNewDeviceFinish.(Ljava/lang/String;Ljava/lang/String;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_jsonResponse);
				__args [1] = new JniArgumentValue (native_tokenAuth);
				// Virtual dispatch, as in OnNewDeviceError.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_jsonResponse);
				JNIEnv.DeleteLocalRef (native_tokenAuth);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='onStatusChanged' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.ObStatusInfo']]"
		[Register ("onStatusChanged", "(Lcom/melnodex/onboarding/commons/entity/ObStatusInfo;)V", "")]
		public unsafe void OnStatusChanged (global::Com.Melnodex.Onboarding.Commons.Entity.ObStatusInfo obStatusInfo)
		{
			// Implements IObStatusChanged by forwarding to Java's onStatusChanged through a
			// virtual call. A null obStatusInfo is passed as a null reference.
			const string __id = "onStatusChanged.(Lcom/melnodex/onboarding/commons/entity/ObStatusInfo;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (obStatusInfo == null ? IntPtr.Zero : ((global::Java.Lang.Object) obStatusInfo).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (obStatusInfo);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='onStepError' and count(parameter)=1 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStepResultError']]"
		[Register ("onStepError", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V", "")]
		public unsafe void OnStepError (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResultError resultError)
		{
			// Implements the step-view error callback. The ObStepResultError wrapper is passed by
			// handle and kept alive until Java returns.
			const string __id = "onStepError.(Lcom/melnodex/onboarding/commons/entity/step/ObStepResultError;)V";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (resultError == null ? IntPtr.Zero : ((global::Java.Lang.Object) resultError).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (resultError);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='onStepFinishStep' and count(parameter)=4 and parameter[1][@type='com.melnodex.onboarding.commons.entity.step.ObStepResult'] and parameter[2][@type='java.lang.Boolean'] and parameter[3][@type='com.melnodex.onboarding.commons.entity.step.ObStep.ObStepType'] and parameter[4][@type='java.lang.Object']]"
		[Register ("onStepFinishStep", "(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V", "")]
		[global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
		public unsafe void OnStepFinishStep (global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStepResult result, global::Java.Lang.Boolean succeeded, global::Com.Melnodex.Onboarding.Commons.Entity.Step.ObStep.ObStepType step, global::Java.Lang.Object evidence)
		{
			// evidence is declared as java.lang.Object because of the Java type parameter T, so
			// ToLocalJniHandle makes a local reference for it. That reference is deleted in
			// finally. succeeded is a Java.Lang.Boolean, not bool, so null is a third possible
			// value and is passed as a null reference.
			IntPtr native_evidence = JNIEnv.ToLocalJniHandle (evidence);
			const string __id = "onStepFinishStep.(Lcom/melnodex/onboarding/commons/entity/step/ObStepResult;Ljava/lang/Boolean;Lcom/melnodex/onboarding/commons/entity/step/ObStep$ObStepType;Ljava/lang/Object;)V";
			try {
				// Four arguments in the Java signature's order: result, succeeded, step type,
				// evidence. Only evidence uses a local reference that this method owns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (result == null ? IntPtr.Zero : ((global::Java.Lang.Object) result).Handle);
				__args [1] = new JniArgumentValue (succeeded == null ? IntPtr.Zero : ((global::Java.Lang.Object) succeeded).Handle);
				__args [2] = new JniArgumentValue (step == null ? IntPtr.Zero : ((global::Java.Lang.Object) step).Handle);
				__args [3] = new JniArgumentValue (native_evidence);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// The evidence reference is deleted first, then all four wrappers are kept alive
				// to this point, so none is finalized during the Java call.
				JNIEnv.DeleteLocalRef (native_evidence);
				GC.KeepAlive (result);
				GC.KeepAlive (succeeded);
				GC.KeepAlive (step);
				GC.KeepAlive (evidence);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setFacialScanResult' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setFacialScanResult", "([B)V", "")]
		public unsafe void SetFacialScanResult (byte[] value)
		{
			// NewArray creates a Java byte[] holding a copy of value. After the call, CopyArray
			// copies the Java array back into value, so anything Java wrote into it during the
			// call shows up in the caller's array. For example, with value {1,2,3}, if Java sets
			// element 0 to 9, value becomes {9,2,3}.
			IntPtr native_value = JNIEnv.NewArray (value);
			const string __id = "setFacialScanResult.([B)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// A null value means there is no Java array, so both the copy back and the delete
				// are skipped.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setScanBack' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setScanBack", "([B)V", "")]
		public unsafe void SetScanBack (byte[] value)
		{
			// Same copy-in, call, copy-back sequence for setScanBack. Any Java change to the array
			// during the call is written back into value before the local reference is released.
			IntPtr native_value = JNIEnv.NewArray (value);
			const string __id = "setScanBack.([B)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Copying back must come before DeleteLocalRef, because the copy reads through
				// native_value.
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setScanFront' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setScanFront", "([B)V", "")]
		public unsafe void SetScanFront (byte[] value)
		{
			// Same sequence for setScanFront. A two-byte value {5,6} becomes a Java byte[2], and
			// after the call value holds whatever that Java array then contains.
			IntPtr native_value = JNIEnv.NewArray (value);
			const string __id = "setScanFront.([B)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (value);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObCore']/method[@name='setScanPassport' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setScanPassport", "([B)V", "")]
		public unsafe void SetScanPassport (byte[] value)
		{
			// Same sequence for setScanPassport. For a large image, both the copy in and the copy
			// back cross JNI, so this costs two full copies per call.
			IntPtr native_value = JNIEnv.NewArray (value);
			const string __id = "setScanPassport.([B)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				if (value != null) {
					JNIEnv.CopyArray (native_value, value);
					JNIEnv.DeleteLocalRef (native_value);
				}
				GC.KeepAlive (value);
			}
		}

		/// <summary>
		/// Adding a handler checks the shared weak field first. If no live implementor exists, one
		/// is created, assigned to WorkflowListener and remembered, and only then is the handler
		/// attached. Removing a handler detaches it, and once the implementor reports no handlers
		/// on any of its events, WorkflowListener is set to null.
		/// </summary>
		public event global::System.EventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.StepFinishEventArgs> StepFinish {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor> (
					ref weak_implementor___SetWorkflowListener,
					__CreateIObWorkflowListenerImplementor,
					__v => WorkflowListener = __v,
					h => h.OnStepFinishHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor> (
					ref weak_implementor___SetWorkflowListener,
					Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor.__IsEmpty,
					__v => WorkflowListener = null,
					h => h.OnStepFinishHandler -= value);
			}
		}

		/// <summary>
		/// Shares the implementor and weak field with StepFinish, so whichever event gets the first
		/// handler installs the listener, and the others attach to it.
		/// </summary>
		public event global::System.EventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.WorkFlowErrorEventArgs> WorkFlowError {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor> (
					ref weak_implementor___SetWorkflowListener,
					__CreateIObWorkflowListenerImplementor,
					__v => WorkflowListener = __v,
					h => h.OnWorkFlowErrorHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor> (
					ref weak_implementor___SetWorkflowListener,
					Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor.__IsEmpty,
					__v => WorkflowListener = null,
					h => h.OnWorkFlowErrorHandler -= value);
			}
		}

		/// <summary>
		/// Plain EventHandler with no event data. Like the other two events, it is set up through
		/// the same shared implementor.
		/// </summary>
		public event global::System.EventHandler WorkFlowFinish {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor> (
					ref weak_implementor___SetWorkflowListener,
					__CreateIObWorkflowListenerImplementor,
					__v => WorkflowListener = __v,
					h => h.OnWorkFlowFinishHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListener, global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor> (
					ref weak_implementor___SetWorkflowListener,
					Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor.__IsEmpty,
					__v => WorkflowListener = null,
					h => h.OnWorkFlowFinishHandler -= value);
			}
		}

		/// <summary>
		/// Called by EventHelper only when there is no live implementor. Each call creates a new
		/// implementor bound to this ObCore.
		/// </summary>
		global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor __CreateIObWorkflowListenerImplementor ()
		{
			return new global::Com.Melnodex.Onboarding.Commons.Entity.Workflow.IObWorkflowListenerImplementor (this);
		}

		/// <summary>
		/// Static JNI lookup table for ObCore's Java class, bound to this managed type. Every
		/// accessor and method here resolves its Java member through the "name.signature" strings
		/// it is given. As a static readonly field, it is set up before any member of ObCore runs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/ObCore", typeof (global::Com.Melnodex.Onboarding.ObCore));

		/// <summary>
		/// Binds a nested Java class that exposes no methods or fields here, only the peer plumbing
		/// needed to wrap references to it.
		/// </summary>
		[global::Android.Runtime.Register ("com/melnodex/onboarding/ObCore$WhenMappings", DoNotGenerateAcw=true)]
		public sealed class WhenMappings : global::Java.Lang.Object {

			/// <summary>
			/// JNI class handle of the nested class, taken from its own _members table and not from
			/// the outer one.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Returns the nested class's own table, so lookups are not resolved against the outer
			/// ObCore class.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// The nested class's own Java class handle, matching its ThresholdType.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			/// <summary>
			/// Managed type recorded in the nested _members table.
			/// </summary>
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Lets GetObject wrap an existing reference to the nested class. It cannot be
			/// constructed from outside the assembly.
			/// </summary>
			internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Separate from the outer _members and keyed to the nested Java class name, so
			/// ObCore's tables and this class's tables never mix.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/ObCore$WhenMappings", typeof (global::Com.Melnodex.Onboarding.ObCore.WhenMappings));
		}
	}
}
