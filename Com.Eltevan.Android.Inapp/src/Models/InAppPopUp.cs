/*
 * Wraps the Java class com.eltevan.android.inapp.models.InAppPopUp so managed code can construct
 * it and call its draw method. A managed subclass can also override Draw and be reached when Java
 * calls draw. The constructor and Draw both marshal the same seven arguments in the same order:
 * context, html string, view, InApp, close ImageButton, closeIconDisabled flag and callback.
 * Outgoing Draw calls go through the shared _members table. Incoming Java calls to draw enter
 * through the n_Draw callback, which the GetDraw handler wraps once in a cached delegate. The
 * callback rebuilds managed wrappers from the raw handles and then calls the virtual Draw.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppPopUp']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppPopUp", DoNotGenerateAcw=true)]
	public class InAppPopUp : global::Java.Lang.Object {

		/// <summary>
		/// Wraps an existing Java reference. The constructor is protected, so subclasses and the
		/// runtime can create wrappers around Java objects that already exist.
		/// </summary>
		protected InAppPopUp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppPopUp']/constructor[@name='InAppPopUp' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.view.View'] and parameter[4][@type='com.eltevan.android.inapp.models.InApp'] and parameter[5][@type='android.widget.ImageButton'] and parameter[6][@type='boolean'] and parameter[7][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
		[Register (".ctor", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
		public unsafe InAppPopUp (global::Android.Content.Context? context, string? html, global::Android.Views.View? view, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a handle is already bound, so a second Java object is never
			// created for this wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// html is the only argument that needs a new Java object. The other reference
			// arguments reuse their wrappers' handles, and this local reference is deleted in
			// finally.
			IntPtr native_html = global::Android.Runtime.JNIEnv.NewString (html);
			try {
				// Seven slots in signature order. Slot 1 is the html string and slot 5 is the Z
				// boolean, so inserting a parameter means renumbering every later slot.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_html);
				__args [2] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [3] = new JniArgumentValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [4] = new JniArgumentValue (closeIcon == null ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
				__args [5] = new JniArgumentValue (closeIconDisabled);
				__args [6] = new JniArgumentValue (show == null ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
				// StartCreateInstance gets the Java object for the seven-argument signature, and
				// SetHandle binds it to this wrapper before FinishCreateInstance completes
				// construction.
				JniObjectReference native__p0 = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", (this as global::Java.Lang.Object).GetType (), __args);
				SetHandle (native__p0.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Ljava/lang/String;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", this, __args);
			} finally {
				// Releases the html string and keeps the five managed wrappers alive until
				// construction has finished, even if it threw.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_html);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (closeIcon);
				global::System.GC.KeepAlive (show);
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed draw callback. It stays null until the handler
		/// below first builds it.
		/// </summary>
		static Delegate? cb_draw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_;
		/// <summary>
		/// The Register attribute on Draw names this method as the connector for Java's draw. It
		/// builds the delegate around n_Draw on first use and returns the cached delegate after
		/// that.
		/// </summary>
		static Delegate GetDraw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_Handler ()
		{
			if (cb_draw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_ == null)
				cb_draw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLLLLLZL_V) n_Draw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_);
			return cb_draw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_;
		}

		/// <summary>
		/// Entry point reached when Java calls draw on an object backed by a managed subclass.
		/// jnienv and native__this identify the call and its target, the other IntPtrs are
		/// references owned by the caller, and closeIconDisabled arrives as a plain bool.
		/// </summary>
		static void n_Draw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context, IntPtr native_html, IntPtr native_view, IntPtr native_inApp, IntPtr native_closeIcon, bool closeIconDisabled, IntPtr native_show)
		{
			// Finds the managed InAppPopUp bound to the Java target. The ! asserts that a wrapper
			// is found, and DoNotTransfer leaves the caller's reference untouched.
			global::Com.Eltevan.Android.Inapp.Models.InAppPopUp __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppPopUp> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Every incoming handle is converted with DoNotTransfer because it belongs to the Java
			// caller and must not be released here.
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			// Builds a managed copy of the html text while leaving the caller's Java string
			// reference alone.
			string? html = global::Android.Runtime.JNIEnv.GetString (native_html, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View? view = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_view, JniHandleOwnership.DoNotTransfer);
			global::Com.Eltevan.Android.Inapp.Models.InApp? inApp = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (native_inApp, JniHandleOwnership.DoNotTransfer);
			global::Android.Widget.ImageButton? closeIcon = global::Java.Lang.Object.GetObject<global::Android.Widget.ImageButton> (native_closeIcon, JniHandleOwnership.DoNotTransfer);
			global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback> (native_show, JniHandleOwnership.DoNotTransfer);
			// Calls through the virtual Draw, so a managed override receives the rebuilt
			// arguments.
			__this.Draw (context, html, view, inApp, closeIcon, closeIconDisabled, show);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppPopUp']/method[@name='draw' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.view.View'] and parameter[4][@type='com.eltevan.android.inapp.models.InApp'] and parameter[5][@type='android.widget.ImageButton'] and parameter[6][@type='boolean'] and parameter[7][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
		[Register ("draw", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "GetDraw_Landroid_content_Context_Ljava_lang_String_Landroid_view_View_Lcom_eltevan_android_inapp_models_InApp_Landroid_widget_ImageButton_ZLcom_eltevan_android_inapp_callbacks_ShowInAppCallback_Handler")]
		public virtual unsafe void Draw (global::Android.Content.Context? context, string? html, global::Android.Views.View? view, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
		{
			// Key made of draw and its full seven-argument signature; it must match the signature
			// in the Register attribute above.
			const string __id = "draw.(Landroid/content/Context;Ljava/lang/String;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
			// Creates a temporary Java string for html, which is deleted in finally after the
			// call.
			IntPtr native_html = global::Android.Runtime.JNIEnv.NewString (html);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new JniArgumentValue (native_html);
				__args [2] = new JniArgumentValue (view == null ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
				__args [3] = new JniArgumentValue (inApp == null ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
				__args [4] = new JniArgumentValue (closeIcon == null ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
				__args [5] = new JniArgumentValue (closeIconDisabled);
				__args [6] = new JniArgumentValue (show == null ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
				// Draw is virtual, so the call goes through InvokeVirtualVoidMethod rather than
				// the nonvirtual form used for fixed members.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Cleanup runs whether or not draw threw: the html reference is freed and the
				// wrappers stay reachable until this point.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_html);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (view);
				global::System.GC.KeepAlive (inApp);
				global::System.GC.KeepAlive (closeIcon);
				global::System.GC.KeepAlive (show);
			}
		}

		/// <summary>
		/// Lookup cache for InAppPopUp shared by the constructor and Draw; the JNI path must match
		/// the Java class name exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppPopUp", typeof (InAppPopUp));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}


		/// <summary>
		/// JNI class handle for InAppPopUp from the cached peer type.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the base the Java class and managed type, both
		/// taken from _members.
		/// </summary>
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

	}
}
