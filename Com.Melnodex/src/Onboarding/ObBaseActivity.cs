/*
 * Exposes a Java activity class and a Java interface to managed code through JNI. Managed calls on
 * ObBaseActivity are sent to Java by name and signature through the shared _members table. The
 * virtual methods also carry a handler name in their Register attribute. Its Get...Handler method
 * supplies a static n_ method that Java can call back, so a managed override is reached from Java.
 * IBaseViewInvoker wraps an existing Java object that implements BaseView. Its constructor checks
 * the type and keeps the object's class as a global reference, each method resolves its Java
 * method ID on first use, and Dispose releases the class reference.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.Fragment.App;
using Com.Melnodex.Onboarding.Commons;
using Kotlin.Jvm.Internal;
using System;
using System.ComponentModel;
using System.Diagnostics;
using Java.Interop;

namespace Com.Melnodex.Onboarding {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/ObBaseActivity", DoNotGenerateAcw=true)]
	public class ObBaseActivity : global::Com.Melnodex.Onboarding.BaseActivity, global::Com.Melnodex.Onboarding.Commons.IObBase.IView {
		/// <summary>
		/// Per-class JNI lookup table for com/melnodex/onboarding/ObBaseActivity. Every call in
		/// this class passes it a "name.signature" string, and it finds the matching Java member on
		/// the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/ObBaseActivity", typeof (ObBaseActivity));

		/// <summary>
		/// Uses new to hide the base class's class_ref, so code in this class gets this Java
		/// class's handle rather than the base activity's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this class's own table makes members inherited from Java.Lang.Object
			// resolve against ObBaseActivity instead of the base activity.
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports this class's JNI handle to Java.Lang.Object, paired with ThresholdType
			// below.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of dismissProgress; null until
		/// GetDismissProgressHandler first runs.
		/// </summary>
		static Delegate? cb_dismissProgress;
#pragma warning disable 0169
		/// <summary>
		/// Named in DismissProgress's Register attribute, so the runtime calls it by that name when
		/// registering native methods. It builds the delegate once and returns the same instance on
		/// later calls.
		/// </summary>
		static Delegate GetDismissProgressHandler ()
		{
			if (cb_dismissProgress == null)
				cb_dismissProgress = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_DismissProgress);
			return cb_dismissProgress;
		}

		/// <summary>
		/// Entry point when Java calls dismissProgress on an object with a managed peer.
		/// DoNotTransfer leaves ownership of native__this with the JNI caller, and the virtual call
		/// reaches any managed override.
		/// </summary>
		static void n_DismissProgress (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.ObBaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObBaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.DismissProgress ();
		}
#pragma warning restore 0169

		static Delegate? cb_hideBar;
#pragma warning disable 0169
		/// <summary>
		/// Supplies the native callback for hideBar, built once and then reused like the other
		/// handlers.
		/// </summary>
		static Delegate GetHideBarHandler ()
		{
			if (cb_hideBar == null)
				cb_hideBar = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HideBar);
			return cb_hideBar;
		}

		/// <summary>
		/// Java-side hideBar calls land here and are routed to the managed peer's virtual HideBar.
		/// </summary>
		static void n_HideBar (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.ObBaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObBaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.HideBar ();
		}
#pragma warning restore 0169

		static Delegate? cb_showCancelProcessdialog;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds and caches the callback delegate for showCancelProcessdialog.
		/// </summary>
		static Delegate GetShowCancelProcessdialogHandler ()
		{
			if (cb_showCancelProcessdialog == null)
				cb_showCancelProcessdialog = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ShowCancelProcessdialog);
			return cb_showCancelProcessdialog;
		}

		/// <summary>
		/// Resolves the peer for the Java instance and forwards to the virtual
		/// ShowCancelProcessdialog.
		/// </summary>
		static void n_ShowCancelProcessdialog (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Melnodex.Onboarding.ObBaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObBaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ShowCancelProcessdialog ();
		}
#pragma warning restore 0169

		static Delegate? cb_showProgress_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type has three IntPtr parameters: the JNI environment, the instance and the
		/// Java string argument.
		/// </summary>
		static Delegate GetShowProgress_Ljava_lang_String_Handler ()
		{
			if (cb_showProgress_Ljava_lang_String_ == null)
				cb_showProgress_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowProgress_Ljava_lang_String_);
			return cb_showProgress_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string arrives as a JNI reference and is read into a managed string without
		/// taking ownership before the virtual ShowProgress runs.
		/// </summary>
		static void n_ShowProgress_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_text)
		{
			global::Com.Melnodex.Onboarding.ObBaseActivity __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObBaseActivity> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			__this.ShowProgress (text);
		}
#pragma warning restore 0169

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']/constructor[@name='ObBaseActivity' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ObBaseActivity () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Uses the runtime type rather than typeof(ObBaseActivity), so a managed subclass has
			// its own Java class created.
			JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// The handle must be set before FinishCreateInstance runs the Java constructor. That
			// way any callback made during construction can find this managed peer.
			// TransferLocalRef hands the local reference to this object.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Wraps an existing Java object reference instead of creating one; transfer states whether
		/// this peer takes over the reference.
		/// </summary>
		protected ObBaseActivity (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']/method[@name='dismissProgress' and count(parameter)=0]"
		[Register ("dismissProgress", "()V", "GetDismissProgressHandler")]
		public virtual unsafe void DismissProgress ()
		{
			try {
				// Virtual invocation: when the runtime type is a managed subclass, the Java
				// override is honoured rather than being forced to ObBaseActivity's method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("dismissProgress.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']/field[@name='obCore']"
		public unsafe ObCore ObCore {
			// Reads the Java field through its getter with a nonvirtual call, so a Java subclass
			// override of getObCore is not used.
			[Register ("getObCore", "()Lcom/melnodex/onboarding/ObCore;", "")]
			get {
				try {
					// The returned local reference is handed to GetObject with TransferLocalRef,
					// which takes ownership of it. The trailing ! only suppresses the nullability
					// warning.
					return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.ObCore> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getObCore.()Lcom/melnodex/onboarding/ObCore;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
				} finally {
				}
			}
			[Register ("setObCore", "(Lcom/melnodex/onboarding/ObCore;)V", "")]
			set {
				try {
					// Stack-allocated one-slot argument array that holds the JNI reference of
					// value for the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setObCore.(Lcom/melnodex/onboarding/ObCore;)V", this, __args);
				} finally {
					// Keeps the managed wrapper of value alive until the Java call returns, so its
					// handle cannot be finalized while Java is still reading it.
					GC.KeepAlive (value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']/method[@name='hideBar' and count(parameter)=0]"
		[Register ("hideBar", "()V", "GetHideBarHandler")]
		public virtual unsafe void HideBar ()
		{
			try {
				// Forwards to Java hideBar using the same virtual call path as DismissProgress.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("hideBar.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']/method[@name='loadFragment' and count(parameter)=2 and parameter[1][@type='androidx.fragment.app.Fragment'] and parameter[2][@type='int']]"
		[Register ("loadFragment", "(Landroidx/fragment/app/Fragment;I)V", "")]
		public unsafe void LoadFragment (global::AndroidX.Fragment.App.Fragment? fragment, int containerId)
		{
			try {
				// Two slots: the fragment reference, which may be null, then the container ID as a
				// Java int.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (fragment);
				__args [1] = new JniArgumentValue (containerId);
				// Nonvirtual and given no handler in its Register attribute, so Java calls to
				// loadFragment never route back to managed code.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("loadFragment.(Landroidx/fragment/app/Fragment;I)V", this, __args);
			} finally {
				// Keeps fragment reachable until the Java call has used its handle.
				GC.KeepAlive (fragment);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']/method[@name='showCancelProcessdialog' and count(parameter)=0]"
		[Register ("showCancelProcessdialog", "()V", "GetShowCancelProcessdialogHandler")]
		public virtual unsafe void ShowCancelProcessdialog ()
		{
			try {
				// Forwards to Java showCancelProcessdialog through virtual dispatch.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showCancelProcessdialog.()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity']/method[@name='showProgress' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("showProgress", "(Ljava/lang/String;)V", "GetShowProgress_Ljava_lang_String_Handler")]
		public virtual unsafe void ShowProgress (string? text)
		{
			// Creates a Java string local reference before the call. The finally block frees it
			// even if the Java call throws, so repeated calls don't fill the local reference
			// table.
			IntPtr native_text = JNIEnv.NewString (text);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_text);
				// Virtual invocation with the string reference as the only argument.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("showProgress.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_text);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding']/class[@name='ObBaseActivity$Companion']"
		[global::Android.Runtime.Register ("com/melnodex/onboarding/ObBaseActivity$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			/// <summary>
			/// Separate lookup table for the nested Java class ObBaseActivity$Companion; it shadows
			/// the outer _members inside this class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/ObBaseActivity$Companion", typeof (global::Com.Melnodex.Onboarding.ObBaseActivity.Companion));

			internal static IntPtr class_ref {
				// JNI handle of the nested companion class. Unlike the outer class, it hides
				// nothing.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override IntPtr ThresholdClass {
				// Reports the companion's own class handle and managed type to Java.Lang.Object,
				// as the outer class does.
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[DebuggerBrowsable (DebuggerBrowsableState.Never)]
			[EditorBrowsable (EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			[global::Android.Runtime.RegisterAttribute (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Skips creation when the peer already has a Java object, as the outer constructor
				// does.
				if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
					return;

				try {
					// Single argument for the Kotlin DefaultConstructorMarker parameter; null is
					// allowed, and a null reference is passed.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (_constructor_marker);
					// The instance is created for the runtime type with the marker signature, then
					// the handle is stored before the Java constructor finishes.
					JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", ((object) this).GetType (), __args);
					SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker's wrapper alive until both create steps have used its
					// handle.
					GC.KeepAlive (_constructor_marker);
				}
			}

			/// <summary>
			/// Wraps an existing companion reference; it is internal, so only code in this assembly
			/// can wrap raw handles this way.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}

	/// <summary>
	/// Managed wrapper registered under the Java interface name BaseView. It is used when a Java
	/// object is handed to managed code typed as IBaseView.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/BaseView", DoNotGenerateAcw=true)]
	internal class IBaseViewInvoker : global::Java.Lang.Object, IBaseView {

		/// <summary>
		/// Lookup table for the interface type itself; here it serves only the type check and the
		/// JniPeerMembers property.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/BaseView", typeof (IBaseViewInvoker));

		/// <summary>
		/// Handle of the BaseView interface class, used only by Validate for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Returns the instance field class_ref, the concrete class of the wrapped object, not
			// the interface handle.
			get { return class_ref; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's concrete Java class. Method IDs are looked up
		/// on it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		public static IBaseView? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// Returns the managed peer for a JNI handle typed as IBaseView; transfer states who
			// owns the handle afterward.
			return global::Java.Lang.Object.GetObject<IBaseView> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs as the base constructor's argument, so an object that does not implement
			// BaseView throws before any wrapper exists. The message names the object's actual
			// Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.BaseView"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Deletes the global class reference only if it is set, then zeroes it so a second
			// Dispose won't delete it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			// Base disposal runs last, after the class reference has been released.
			base.Dispose (disposing);
		}

		public IBaseViewInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass gives a local reference, which becomes invalid when the current JNI
			// frame ends.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			// Promoted to a global reference so it stays valid for this wrapper's lifetime. The
			// local copy is freed right after, in 306.
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate? cb_hideView_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-managed callback for hideView once and returns the cached delegate
		/// after that.
		/// </summary>
		static Delegate GetHideView_Landroid_view_View_Handler ()
		{
			if (cb_hideView_Landroid_view_View_ == null)
				cb_hideView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HideView_Landroid_view_View_);
			return cb_hideView_Landroid_view_View_;
		}

		/// <summary>
		/// Called from Java on a managed IBaseView implementation. It resolves both the target and
		/// the View argument without taking their references, then forwards.
		/// </summary>
		static void n_HideView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			Com.Melnodex.Onboarding.IBaseView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.HideView (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID cache for hideView; zero means it has not been resolved yet.
		/// </summary>
		IntPtr id_hideView_Landroid_view_View_;
		public unsafe void HideView (global::Android.Views.View? view)
		{
			// The first call resolves the ID on the concrete class in class_ref, and later calls
			// reuse it. So class_ref must still be set, which means the wrapper must not be
			// disposed.
			if (id_hideView_Landroid_view_View_ == IntPtr.Zero)
				id_hideView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "hideView", "(Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (view);
			// CallVoidMethod dispatches virtually on the Java object, so that object's own
			// implementation runs.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hideView_Landroid_view_View_, __args);
		}

		static Delegate? cb_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily creates the callback delegate for hideViewAnimatedUp, which takes a view and a
		/// completion listener.
		/// </summary>
		static Delegate GetHideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_Handler ()
		{
			if (cb_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ == null)
				cb_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_HideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_);
			return cb_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_;
		}

		/// <summary>
		/// Converts both the view and the animation listener reference to managed peers, neither
		/// taking ownership, before forwarding.
		/// </summary>
		static void n_HideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_listener)
		{
			Com.Melnodex.Onboarding.IBaseView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish? listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.HideViewAnimatedUp (view, listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the hideViewAnimatedUp method ID, filled on first call.
		/// </summary>
		IntPtr id_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_;
		public unsafe void HideViewAnimatedUp (global::Android.Views.View? view, global::Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish? listener)
		{
			// The signature names the nested Java type ViewUtils$AnimationFinish; the $ marks a
			// nested class in JNI type names.
			if (id_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ == IntPtr.Zero)
				id_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ = JNIEnv.GetMethodID (class_ref, "hideViewAnimatedUp", "(Landroid/view/View;Lcom/melnodex/onboarding/commons/entity/ViewUtils$AnimationFinish;)V");
			// Two arguments: the view, then the listener, which is passed as its JNI reference or
			// null.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (view);
			__args [1] = new JValue (listener);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_hideViewAnimatedUp_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_, __args);
		}

		static Delegate? cb_showCenterToast_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// Callback delegate for showCenterToast, whose int parameter arrives unchanged as a C#
		/// int.
		/// </summary>
		static Delegate GetShowCenterToast_Ljava_lang_String_IHandler ()
		{
			if (cb_showCenterToast_Ljava_lang_String_I == null)
				cb_showCenterToast_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_ShowCenterToast_Ljava_lang_String_I);
			return cb_showCenterToast_Ljava_lang_String_I;
		}

		/// <summary>
		/// The Java string becomes a managed string, and duration is passed through unchanged.
		/// </summary>
		static void n_ShowCenterToast_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_text, int duration)
		{
			Com.Melnodex.Onboarding.IBaseView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? text = JNIEnv.GetString (native_text, JniHandleOwnership.DoNotTransfer);
			__this.ShowCenterToast (text, duration);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the showCenterToast method ID.
		/// </summary>
		IntPtr id_showCenterToast_Ljava_lang_String_I;
		public unsafe void ShowCenterToast (string? text, int duration)
		{
			if (id_showCenterToast_Ljava_lang_String_I == IntPtr.Zero)
				id_showCenterToast_Ljava_lang_String_I = JNIEnv.GetMethodID (class_ref, "showCenterToast", "(Ljava/lang/String;I)V");
			// The Java copy of text is created after the ID lookup and freed by DeleteLocalRef
			// once the call returns.
			IntPtr native_text = JNIEnv.NewString (text);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_text);
			__args [1] = new JValue (duration);
			// Argument order follows the signature (Ljava/lang/String;I)V: the string reference
			// first, then the int.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showCenterToast_Ljava_lang_String_I, __args);
			JNIEnv.DeleteLocalRef (native_text);
		}

		static Delegate? cb_showView_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the callback delegate for showView.
		/// </summary>
		static Delegate GetShowView_Landroid_view_View_Handler ()
		{
			if (cb_showView_Landroid_view_View_ == null)
				cb_showView_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowView_Landroid_view_View_);
			return cb_showView_Landroid_view_View_;
		}

		/// <summary>
		/// Java-to-managed entry for showView, forwarding the resolved View to the managed
		/// implementation.
		/// </summary>
		static void n_ShowView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			Com.Melnodex.Onboarding.IBaseView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.ShowView (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the showView method ID.
		/// </summary>
		IntPtr id_showView_Landroid_view_View_;
		public unsafe void ShowView (global::Android.Views.View? view)
		{
			// Resolved on first use against the wrapped object's class, as the other methods here
			// are.
			if (id_showView_Landroid_view_View_ == IntPtr.Zero)
				id_showView_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "showView", "(Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (view);
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showView_Landroid_view_View_, __args);
		}

		static Delegate? cb_showViewAnimatedBottomUp_Landroid_view_View_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the callback delegate for showViewAnimatedBottomUp.
		/// </summary>
		static Delegate GetShowViewAnimatedBottomUp_Landroid_view_View_Handler ()
		{
			if (cb_showViewAnimatedBottomUp_Landroid_view_View_ == null)
				cb_showViewAnimatedBottomUp_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ShowViewAnimatedBottomUp_Landroid_view_View_);
			return cb_showViewAnimatedBottomUp_Landroid_view_View_;
		}

		/// <summary>
		/// Forwards a Java showViewAnimatedBottomUp call to the managed implementation.
		/// </summary>
		static void n_ShowViewAnimatedBottomUp_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			Com.Melnodex.Onboarding.IBaseView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			__this.ShowViewAnimatedBottomUp (view);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the showViewAnimatedBottomUp method ID.
		/// </summary>
		IntPtr id_showViewAnimatedBottomUp_Landroid_view_View_;
		public unsafe void ShowViewAnimatedBottomUp (global::Android.Views.View? view)
		{
			if (id_showViewAnimatedBottomUp_Landroid_view_View_ == IntPtr.Zero)
				id_showViewAnimatedBottomUp_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "showViewAnimatedBottomUp", "(Landroid/view/View;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (view);
			// Single-argument virtual call on the wrapped Java object.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showViewAnimatedBottomUp_Landroid_view_View_, __args);
		}

		static Delegate? cb_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_;
#pragma warning disable 0169
		/// <summary>
		/// Lazily builds the callback delegate for showViewAnimatedDown, which, like
		/// hideViewAnimatedUp, takes a view and a listener.
		/// </summary>
		static Delegate GetShowViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_Handler ()
		{
			if (cb_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ == null)
				cb_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_ShowViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_);
			return cb_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_;
		}

		/// <summary>
		/// Resolves the view and listener peers without taking ownership, then forwards.
		/// </summary>
		static void n_ShowViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view, IntPtr native_listener)
		{
			Com.Melnodex.Onboarding.IBaseView __this = global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.IBaseView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			global::Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish? listener = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish> (native_listener, JniHandleOwnership.DoNotTransfer);
			__this.ShowViewAnimatedDown (view, listener);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cache for the showViewAnimatedDown method ID.
		/// </summary>
		IntPtr id_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_;
		public unsafe void ShowViewAnimatedDown (global::Android.Views.View? view, global::Com.Melnodex.Onboarding.Commons.Entity.ViewUtils.IAnimationFinish? listener)
		{
			// Looked up with the same parameter signature as hideViewAnimatedUp, only the method
			// name differs.
			if (id_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ == IntPtr.Zero)
				id_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_ = JNIEnv.GetMethodID (class_ref, "showViewAnimatedDown", "(Landroid/view/View;Lcom/melnodex/onboarding/commons/entity/ViewUtils$AnimationFinish;)V");
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (view);
			__args [1] = new JValue (listener);
			// Passes the view and listener to the Java implementation through virtual dispatch.
			JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_showViewAnimatedDown_Landroid_view_View_Lcom_melnodex_onboarding_commons_entity_ViewUtils_AnimationFinish_, __args);
		}

	}

}
