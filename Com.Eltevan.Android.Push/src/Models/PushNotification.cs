/*
 * Exposes a Java push-notification class and its Kotlin companion to C# by forwarding each member
 * over JNI to the Java implementation. A Push object goes into the constructor and is read back
 * through the Push property. The other methods build parts of a notification (channel, text, image
 * or gif layout, pending intent) and show it. GetIntent and ShowNotification are dispatched
 * virtually and have static connector methods, so Java calls on a C# subclass reach its overrides;
 * the rest call this class's Java code directly. Each call turns managed arguments into JNI
 * references and keeps argument wrappers alive until Java returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models
{
	/// <summary>
	/// <para>Class to generate or descompose the Push Notification payload</para>
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/push/models/PushNotification", DoNotGenerateAcw=true)]
	public class PushNotification : global::Java.Lang.Object {


		/// <summary>
		/// Cached connector delegate for getIntent; it is null until the runtime first asks for the
		/// handler and is then reused for every later registration.
		/// </summary>
		static Delegate cb_getIntent_Lcom_eltevan_android_push_models_PushAction_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on GetIntent, so the runtime calls this when it binds
		/// the Java getIntent of a C# subclass to managed code; the wrapper from CreateDelegate
		/// lets a managed exception be passed back to Java.
		/// </summary>
		static Delegate GetGetIntent_Lcom_eltevan_android_push_models_PushAction_IHandler ()
		{
			if (cb_getIntent_Lcom_eltevan_android_push_models_PushAction_I == null)
				cb_getIntent_Lcom_eltevan_android_push_models_PushAction_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLI_L) n_GetIntent_Lcom_eltevan_android_push_models_PushAction_I);
			return cb_getIntent_Lcom_eltevan_android_push_models_PushAction_I;
		}

		/// <summary>
		/// Entry point when Java calls getIntent on an object whose class is a C# subclass: it
		/// looks up the managed peers, then calls the virtual GetIntent so an override runs, and
		/// returns the result as a new local reference that the Java caller owns.
		/// </summary>
		static IntPtr n_GetIntent_Lcom_eltevan_android_push_models_PushAction_I (IntPtr jnienv, IntPtr native__this, IntPtr native_action, int clickedButton)
		{
			// DoNotTransfer because the references passed in belong to the JNI frame of the Java
			// caller, not to the wrappers made here.
			global::Com.Eltevan.Android.Push.Models.PushNotification __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Eltevan.Android.Push.Models.PushAction? action = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushAction> (native_action, JniHandleOwnership.DoNotTransfer);
			// A null action from Java is passed on as null; the null-forgiving mark only silences
			// the compiler.
			return JNIEnv.ToLocalJniHandle (__this.GetIntent (action!, clickedButton));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached connector delegate for showNotification, built lazily in the same way as the
		/// getIntent one.
		/// </summary>
		static Delegate cb_showNotification_Landroid_content_Context_;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on ShowNotification; supplies the delegate the runtime
		/// binds to the Java showNotification method.
		/// </summary>
		static Delegate GetShowNotification_Landroid_content_Context_Handler ()
		{
			if (cb_showNotification_Landroid_content_Context_ == null)
				cb_showNotification_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_ShowNotification_Landroid_content_Context_);
			return cb_showNotification_Landroid_content_Context_;
		}

		/// <summary>
		/// Entry point for Java calls to showNotification on a C# subclass: it resolves this object
		/// and the Context, then calls the virtual ShowNotification so an override runs instead of
		/// the Java body.
		/// </summary>
		static void n_ShowNotification_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			global::Com.Eltevan.Android.Push.Models.PushNotification __this = global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.PushNotification> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			__this.ShowNotification (context!);
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the Java class name and managed type that every instance call, static call and
		/// constructor in this class resolves its method IDs against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/PushNotification", typeof (global::Com.Eltevan.Android.Push.Models.PushNotification));
		/// <summary>
		/// Gives the runtime this class's member table, so calls made through the base type use the
		/// Java class registered here.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Handle of the Java class this layer binds, read from the shared member table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type matching ThresholdClass, used by the runtime to tell this exact type apart
		/// from C# subclasses.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Hides the base class reference so code that asks this type for its Java class gets this
		/// class's handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; the transfer value
		/// decides whether this wrapper takes ownership of the reference.
		/// </summary>
		protected PushNotification (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// <para>Constructor</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Lcom/eltevan/android/push/models/Push;)V", "")]
		public unsafe PushNotification (global::Com.Eltevan.Android.Push.Models.Push? push) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object was created first and this managed peer
			// is being attached to it, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// One JNI argument slot on the stack for the Push reference; a null Push is sent
				// as a null reference.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((push == null) ? IntPtr.Zero : ((global::Java.Lang.Object) push).Handle);
				// Start allocates the Java instance for the runtime type, which may be a C#
				// subclass. SetHandle then binds this wrapper to it before Finish runs the Java
				// constructor, so any callback made during construction finds this peer.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/eltevan/android/push/models/Push;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/eltevan/android/push/models/Push;)V", this, __args);
			} finally {
				// Keeps the Push wrapper reachable until the Java constructor returns, so its
				// handle is not released mid-call.
				global::System.GC.KeepAlive (push);
			}
		}

		/// <summary>
		/// <para>Method to get Push data</para>
		/// </summary>
		/// <returns>
		/// <para>Push parsed</para>
		/// </returns>
		/// <java-name>
		/// getPush
		/// </java-name>
		public unsafe global::Com.Eltevan.Android.Push.Models.Push? Push {
			// Calls getPush non-virtually; the wrapper returned takes over the local reference,
			// and a null from Java comes back as null.
			[global::Android.Runtime.Register ("getPush", "()Lcom/eltevan/android/push/models/Push;", "")]
			get {
				const string __id = "getPush.()Lcom/eltevan/android/push/models/Push;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.Push> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// <para>Method to create the notification channel</para>
		/// </summary>
		/// <returns>
		/// <para>Notification channel</para>
		/// </returns>
		/// <java-name>
		/// createChannel
		/// </java-name>
		[global::Android.Runtime.Register ("createChannel", "()Landroid/app/NotificationChannel;", "")]
		protected unsafe global::Android.App.NotificationChannel CreateChannel ()
		{
			// Non-virtual call to the Java createChannel. The null-forgiving mark on the result
			// asserts that Java never returns null here; nothing checks it.
			const string __id = "createChannel.()Landroid/app/NotificationChannel;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Android.App.NotificationChannel> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
		}

		/// <summary>
		/// <para>Method to set a basic notification text</para>
		/// </summary>
		/// <java-name>
		/// customBasic
		/// </java-name>
		[global::Android.Runtime.Register ("customBasic", "(Landroidx/core/app/NotificationCompat$Builder;Ljava/lang/String;)V", "")]
		protected unsafe void CustomBasic (global::AndroidX.Core.App.NotificationCompat.Builder? builder, string color)
		{
			// The colour string becomes a JNI local reference that must be deleted in the finally
			// block, even if the Java call throws.
			IntPtr native_color = JNIEnv.NewString (color);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [1] = new JniArgumentValue (native_color);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("customBasic.(Landroidx/core/app/NotificationCompat$Builder;Ljava/lang/String;)V", this, __args);
			} finally {
				// Releases the string reference first, then keeps the builder alive until this
				// point so its handle stays valid for the whole call.
				JNIEnv.DeleteLocalRef (native_color);
				global::System.GC.KeepAlive (builder);
			}
		}

		/// <summary>
		/// <para>Method to set image composition as full width</para>
		/// </summary>
		/// <java-name>
		/// customFullWidth
		/// </java-name>
		[global::Android.Runtime.Register ("customFullWidth", "(Landroidx/core/app/NotificationCompat$Builder;Landroid/graphics/Bitmap;)V", "")]
		public unsafe void CustomFullWidth (global::AndroidX.Core.App.NotificationCompat.Builder? builder, global::Android.Graphics.Bitmap? image)
		{
			// Public, but called non-virtually like the other helpers: a C# override cannot
			// replace the Java customFullWidth logic reached through this method.
			const string __id = "customFullWidth.(Landroidx/core/app/NotificationCompat$Builder;Landroid/graphics/Bitmap;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [1] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Both wrappers are kept alive past the call because only their raw handles were
				// put in the argument slots.
				global::System.GC.KeepAlive (builder);
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// <para>Method to set image composition as half width</para>
		/// </summary>
		/// <java-name>
		/// customHalfWidth
		/// </java-name>
		[global::Android.Runtime.Register ("customHalfWidth", "(Landroidx/core/app/NotificationCompat$Builder;Ljava/lang/String;Landroid/graphics/Bitmap;)V", "")]
		protected unsafe void CustomHalfWidth (global::AndroidX.Core.App.NotificationCompat.Builder? builder, string color, global::Android.Graphics.Bitmap? image)
		{
			// Three slots in Java parameter order: builder, colour string, bitmap.
			IntPtr native_color = JNIEnv.NewString (color);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [1] = new JniArgumentValue (native_color);
				__args [2] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				// On return the colour reference is deleted and the builder and bitmap wrappers
				// are kept alive until the call is done.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("customHalfWidth.(Landroidx/core/app/NotificationCompat$Builder;Ljava/lang/String;Landroid/graphics/Bitmap;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_color);
				global::System.GC.KeepAlive (builder);
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// <para>Method to decode Gif from Push Notification payload</para>
		/// </summary>
		/// <returns>
		/// <para>Array of Bitmap from url</para>
		/// </returns>
		/// <java-name>
		/// decodeGif
		/// </java-name>
		[global::Android.Runtime.Register ("decodeGif", "(Ljava/lang/String;)[Landroid/graphics/Bitmap;", "")]
		protected unsafe global::Android.Graphics.Bitmap?[]? DecodeGif (string? url)
		{
			// The URL becomes a local reference for the call; Java gets the same value, including
			// null.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("decodeGif.(Ljava/lang/String;)[Landroid/graphics/Bitmap;", this, __args);
				// GetArray copies the returned Java Bitmap array into a new managed array and
				// takes ownership of the returned local reference.
				return (global::Android.Graphics.Bitmap?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Graphics.Bitmap));
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// <para>Method to get Gif Bitmap object as an array</para>
		/// </summary>
		/// <returns>
		/// <para>Array of Bitmaps</para>
		/// </returns>
		/// <java-name>
		/// getGif
		/// </java-name>
		[global::Android.Runtime.Register ("getGif", "(Ljava/util/ArrayList;)[Landroid/graphics/Bitmap;", "")]
		protected unsafe global::Android.Graphics.Bitmap?[]? GetGif (global::System.Collections.Generic.IList<string?>? gif)
		{
			// The managed list is copied into a new Java list whose local reference is deleted in
			// the finally block.
			IntPtr native_gif = global::Android.Runtime.JavaList<string?>.ToLocalJniHandle (gif);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_gif);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getGif.(Ljava/util/ArrayList;)[Landroid/graphics/Bitmap;", this, __args);
				// The Java Bitmap array is copied into a managed array; a null Java result comes
				// back as null.
				return (global::Android.Graphics.Bitmap?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Android.Graphics.Bitmap));
			} finally {
				JNIEnv.DeleteLocalRef (native_gif);
				global::System.GC.KeepAlive (gif);
			}
		}

		/// <summary>
		/// <para>Method to get Image Bitmap from an url</para>
		/// </summary>
		/// <returns>
		/// <para>bitmap</para>
		/// </returns>
		/// <java-name>
		/// getImage
		/// </java-name>
		[global::Android.Runtime.Register ("getImage", "(Ljava/lang/String;)Landroid/graphics/Bitmap;", "")]
		protected unsafe global::Android.Graphics.Bitmap? GetImage (string? url)
		{
			// Converts the URL, calls getImage and wraps the returned Bitmap, deleting the URL
			// reference afterwards.
			IntPtr native_url = JNIEnv.NewString (url);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_url);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getImage.(Ljava/lang/String;)Landroid/graphics/Bitmap;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
			}
		}

		/// <summary>
		/// <para>Method to get a pending intent</para>
		/// </summary>
		/// <returns>
		/// <para>Pending intent</para>
		/// </returns>
		/// <java-name>
		/// getIntent
		/// </java-name>
		[global::Android.Runtime.Register ("getIntent", "(Lcom/eltevan/android/push/models/PushAction;I)Landroid/app/PendingIntent;", "GetGetIntent_Lcom_eltevan_android_push_models_PushAction_IHandler")]
		public virtual unsafe global::Android.App.PendingIntent? GetIntent (global::Com.Eltevan.Android.Push.Models.PushAction? action, int clickedButton)
		{
			// Unlike most members here, this uses a virtual Java call, so when the object is a C#
			// subclass the call can come back through the connector to an override.
			const string __id = "getIntent.(Lcom/eltevan/android/push/models/PushAction;I)Landroid/app/PendingIntent;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((action == null) ? IntPtr.Zero : ((global::Java.Lang.Object) action).Handle);
				// The button index goes across as a plain Java int with no conversion or range
				// check here.
				__args [1] = new JniArgumentValue (clickedButton);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Android.App.PendingIntent> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (action);
			}
		}

		/// <summary>
		/// <para>Method to set image composition</para>
		/// </summary>
		/// <java-name>
		/// setImageComposition
		/// </java-name>
		[global::Android.Runtime.Register ("setImageComposition", "(Landroidx/core/app/NotificationCompat$Builder;Landroid/graphics/Bitmap;Ljava/lang/String;)V", "")]
		public unsafe void SetImageComposition (global::AndroidX.Core.App.NotificationCompat.Builder? builder, global::Android.Graphics.Bitmap? image, string color)
		{
			// Slot order differs from the C# parameter order the other helpers use: builder,
			// bitmap, then colour string, matching the Java signature.
			IntPtr native_color = JNIEnv.NewString (color);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [1] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [2] = new JniArgumentValue (native_color);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setImageComposition.(Landroidx/core/app/NotificationCompat$Builder;Landroid/graphics/Bitmap;Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_color);
				global::System.GC.KeepAlive (builder);
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// <para>Method to show a notification</para>
		/// </summary>
		/// <java-name>
		/// showNotification
		/// </java-name>
		[global::Android.Runtime.Register ("showNotification", "(Landroid/content/Context;)V", "GetShowNotification_Landroid_content_Context_Handler")]
		public virtual unsafe void ShowNotification (global::Android.Content.Context? context)
		{
			// Virtual Java call. For a C# subclass this can come back through n_ShowNotification
			// to the override; otherwise the Java body runs.
			const string __id = "showNotification.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// <para>Method to create a notification for a gif</para>
		/// </summary>
		/// <java-name>
		/// startGif
		/// </java-name>
		[global::Android.Runtime.Register ("startGif", "(Landroid/app/NotificationManager;Landroidx/core/app/NotificationCompat$Builder;[Landroid/graphics/Bitmap;)V", "")]
		protected unsafe void StartGif (global::Android.App.NotificationManager? notificationManager, global::AndroidX.Core.App.NotificationCompat.Builder? builder, global::Android.Graphics.Bitmap?[]? gif)
		{
			// Copies the managed Bitmap array into a new Java array for the call.
			IntPtr native_gif = JNIEnv.NewArray (gif);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((notificationManager == null) ? IntPtr.Zero : ((global::Java.Lang.Object) notificationManager).Handle);
				__args [1] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [2] = new JniArgumentValue (native_gif);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("startGif.(Landroid/app/NotificationManager;Landroidx/core/app/NotificationCompat$Builder;[Landroid/graphics/Bitmap;)V", this, __args);
			} finally {
				// After the call, elements Java may have changed are copied back into the caller's
				// array, and only then is the Java array reference deleted; for a null array there
				// is nothing to copy or delete.
				if (gif is not null) {
					JNIEnv.CopyArray (native_gif, gif);
					JNIEnv.DeleteLocalRef (native_gif);
				}
				global::System.GC.KeepAlive (notificationManager);
				global::System.GC.KeepAlive (builder);
				global::System.GC.KeepAlive (gif);
			}
		}

		/// <summary>
		/// <para>Method to create a notification for an image</para>
		/// </summary>
		/// <java-name>
		/// updateImage
		/// </java-name>
		[global::Android.Runtime.Register ("updateImage", "(Landroidx/core/app/NotificationCompat$Builder;Landroid/graphics/Bitmap;)V", "")]
		protected unsafe void UpdateImage (global::AndroidX.Core.App.NotificationCompat.Builder? builder, global::Android.Graphics.Bitmap? image)
		{
			// Non-virtual call to updateImage, passing the builder and bitmap handles directly.
			const string __id = "updateImage.(Landroidx/core/app/NotificationCompat$Builder;Landroid/graphics/Bitmap;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((builder == null) ? IntPtr.Zero : ((global::Java.Lang.Object) builder).Handle);
				__args [1] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (builder);
				global::System.GC.KeepAlive (image);
			}
		}

		/// <java-name>
		/// com/eltevan/android/push/models/PushNotification$Companion
		/// </java-name>
		[global::Android.Runtime.Register ("com/eltevan/android/push/models/PushNotification$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {

			/// <summary>
			/// Member table for the Kotlin companion object; its class name is the outer class name
			/// plus Companion.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/PushNotification$Companion", typeof (global::Com.Eltevan.Android.Push.Models.PushNotification.Companion));
			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}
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

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Wraps a Java companion object that already exists; internal, so only code in this
			/// assembly wraps existing companions this way.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <java-name>
			/// &lt;init&gt;
			/// </java-name>
			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// Same early return as the outer constructor: skip creating a Java object when a
				// peer handle is already present.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The Kotlin DefaultConstructorMarker argument is passed as is, and null
					// becomes a null reference.
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					global::System.GC.KeepAlive (_constructor_marker);
				}
			}
		}
	}
}
