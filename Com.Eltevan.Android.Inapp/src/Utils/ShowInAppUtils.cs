/*
 * Wraps a Java utility class so managed code can call its methods, which take a Context, Views,
 * InApp records, an in-app code string and two kinds of callback. The Java-side object is reached
 * only through Instance, because the class is sealed and its one constructor is internal. Every
 * method does the same work. It packs its arguments into a stack-allocated JniArgumentValue array,
 * turning each managed peer into its JNI handle and null into a null handle. It then calls the
 * Java method through the shared _members table and holds its managed arguments alive until that
 * call returns. String arguments are turned into temporary Java string references that are
 * released afterwards, and object results are wrapped back into managed peers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Utils;

/// <summary>
/// The registration binds this managed type to an existing Java class by its JNI name.
/// DoNotGenerateAcw stops the build from emitting a Java callable wrapper, because the Java class
/// is expected to exist already and must not be shadowed.
/// </summary>
[global::Android.Runtime.RegisterAttribute ("com/eltevan/android/inapp/Utils/ShowInAppUtils", DoNotGenerateAcw=true)]
public sealed class ShowInAppUtils : Java.Lang.Object {

	/// <summary>
	/// Maps to the static Java field INSTANCE, which the caller needs before any of the instance
	/// methods below can be used.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("INSTANCE")]
	public static global::Com.Eltevan.Android.Inapp.Utils.ShowInAppUtils Instance {
		get {
			// Reads the static field again on each access rather than caching it. The field lookup
			// returns a local reference, and TransferLocalRef hands that reference to the wrapper,
			// so the JNI local reference is not leaked. The null-forgiving operator only silences
			// the compiler; it adds no runtime check.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Utils.ShowInAppUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/inapp/Utils/ShowInAppUtils;").Handle, JniHandleOwnership.TransferLocalRef)!;
		}
	}

	/// <summary>
	/// Returns the JNI class handle held by _members. It is marked new because it hides a member of
	/// the same name on the base type.
	/// </summary>
	internal static new nint class_ref {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return _members;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override IntPtr ThresholdClass {
		get {
			return _members.JniPeerType.PeerReference.Handle;
		}
	}

	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		get {
			return _members.ManagedPeerType;
		}
	}

	/// <summary>
	/// Used by the runtime to wrap a Java object that already exists; transfer says what to do with
	/// javaReference, for example adopting a local reference. Being internal, it keeps outside code
	/// from building instances, so callers obtain one through Instance.
	/// </summary>
	internal ShowInAppUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	/// <summary>
	/// Built once per type during static initialisation. The JNI class name must match the Java
	/// class exactly, or the first member lookup fails at run time rather than at build time.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/Utils/ShowInAppUtils", typeof (global::Com.Eltevan.Android.Inapp.Utils.ShowInAppUtils));



	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='addDismissForever' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp']]"
	[global::Android.Runtime.RegisterAttribute ("addDismissForever", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void AddDismissForever (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
	{
		// The text after the dot is the JNI signature: two object parameters and V for a void
		// return. It must match the Java method exactly, because the method is resolved by this
		// string when the call runs.
		const string __id = "addDismissForever.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V";
		try {
			// The array length equals the Java parameter count. Each slot index must line up with
			// the order of types in the signature, because JNI passes arguments by position only.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null managed argument becomes a null JNI handle, so the Java method receives null
			// rather than the binding throwing. Any null check is left to the Java side.
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			// Calls the method as declared on the bound class, without virtual dispatch. Any Java
			// exception thrown during the call comes back out of this line before the finally
			// block runs.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Without these calls the managed peers could be collected after their Handle was read
			// but before the Java call finished, and their cleanup could release a handle that is
			// still in use.
			GC.KeepAlive (context);
			GC.KeepAlive (inApp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='addNewInApp' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp']]"
	[global::Android.Runtime.RegisterAttribute ("addNewInApp", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)Lcom/eltevan/android/inapp/models/InApp;", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? AddNewInApp (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
	{
		// The signature returns an InApp object, unlike the void add methods around it, so this
		// uses the object-returning invoke.
		const string __id = "addNewInApp.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)Lcom/eltevan/android/inapp/models/InApp;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			// The result is a JNI local reference, which may be null when the Java method returns
			// null.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives the local reference to the wrapper, which then owns and frees
			// it. A null reference yields a null InApp, which the nullable return type reflects.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (inApp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='addNewInAppClick' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp']]"
	[global::Android.Runtime.RegisterAttribute ("addNewInAppClick", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void AddNewInAppClick (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
	{
		// Same two-argument shape as AddDismissForever and AddNewInAppGet; only the method name in
		// the identifier differs. A typo in the name surfaces as a lookup failure at run time.
		const string __id = "addNewInAppClick.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			// Nothing is returned; any result of the click handling is visible only through
			// Java-side state.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (inApp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='addNewInAppGet' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp']]"
	[global::Android.Runtime.RegisterAttribute ("addNewInAppGet", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void AddNewInAppGet (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
	{
		// Shares the (Context, InApp)V shape with the other add methods, so the argument packing
		// is identical; only the target method changes.
		const string __id = "addNewInAppGet.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (inApp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='createInApp' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.webkit.WebView'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
	[global::Android.Runtime.RegisterAttribute ("createInApp", "(Landroid/content/Context;Landroid/webkit/WebView;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void CreateInApp (global::Android.Content.Context? context, global::Android.Webkit.WebView? webView, string? inAppCode, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		const string __id = "createInApp.(Landroid/content/Context;Landroid/webkit/WebView;Ljava/lang/String;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
		// Creates a Java string local reference before entering try. If this call throws, there is
		// nothing to delete yet, so the finally block is correctly never reached.
		var native_inAppCode = global::Android.Runtime.JNIEnv.NewString (inAppCode);
		try {
			// Four slots. The string sits in slot 2, between the WebView and the callback,
			// matching the Ljava/lang/String; position in the signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((webView == null) ? IntPtr.Zero : ((global::Java.Lang.Object) webView).Handle);
			// Passes the raw local reference from NewString directly, with no null-to-zero branch
			// like the object arguments have.
			__args [2] = new JniArgumentValue (native_inAppCode);
			__args [3] = new JniArgumentValue ((show == null) ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Releases the temporary Java string whether the call succeeds or throws. Local
			// references are limited per native frame, so repeated calls would otherwise build up
			// references.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inAppCode);
			// inAppCode needs no KeepAlive: the Java string is a separate object that lives until
			// the DeleteLocalRef above.
			GC.KeepAlive (context);
			GC.KeepAlive (webView);
			GC.KeepAlive (show);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='createPopUp' and count(parameter)=6 and parameter[1][@type='android.view.View'] and parameter[2][@type='android.content.Context'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.widget.ImageButton'] and parameter[5][@type='boolean'] and parameter[6][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
	[global::Android.Runtime.RegisterAttribute ("createPopUp", "(Landroid/view/View;Landroid/content/Context;Ljava/lang/String;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void CreatePopUp (global::Android.Views.View? view, global::Android.Content.Context? context, string? inAppCode, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		// The Z in the signature is a JNI boolean. Here the View comes first and the Context
		// second, which is the reverse of most other methods in this class.
		const string __id = "createPopUp.(Landroid/view/View;Landroid/content/Context;Ljava/lang/String;Landroid/widget/ImageButton;ZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
		var native_inAppCode = global::Android.Runtime.JNIEnv.NewString (inAppCode);
		try {
			// Six slots, for View, Context, String, ImageButton, boolean and callback, in that
			// order.
			JniArgumentValue* __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [1] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [2] = new JniArgumentValue (native_inAppCode);
			__args [3] = new JniArgumentValue ((closeIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
			// A bool becomes a JNI boolean value directly, with no handle or cleanup involved, so
			// it is absent from the finally block.
			__args [4] = new JniArgumentValue (closeIconDisabled);
			__args [5] = new JniArgumentValue ((show == null) ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Only the string needs explicit deletion; the other reference arguments are handles
			// owned by their managed peers.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (view);
			GC.KeepAlive (context);
			GC.KeepAlive (closeIcon);
			GC.KeepAlive (show);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='deleteInApp' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp']]"
	[global::Android.Runtime.RegisterAttribute ("deleteInApp", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void DeleteInApp (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
	{
		// Another (Context, InApp)V method; like the add methods, it passes both objects straight
		// through, including nulls.
		const string __id = "deleteInApp.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			// Void call; the managed side learns nothing about whether the record existed.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (inApp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='inAppValidations' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='android.widget.ImageButton'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
	[global::Android.Runtime.RegisterAttribute ("inAppValidations", "(Landroid/content/Context;Landroid/view/View;Ljava/lang/String;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void InAppValidations (global::Android.Content.Context? context, global::Android.Views.View? view, string? inAppCode, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, bool popup, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		// The two adjacent Zs are closeIconDisabled and then popup. Swapping the two bool
		// arguments at a call site compiles without complaint and simply reverses their meaning on
		// the Java side.
		const string __id = "inAppValidations.(Landroid/content/Context;Landroid/view/View;Ljava/lang/String;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
		var native_inAppCode = global::Android.Runtime.JNIEnv.NewString (inAppCode);
		try {
			// Seven slots. The View precedes the code string here, while InAppWithFilters puts the
			// string before the View.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [2] = new JniArgumentValue (native_inAppCode);
			__args [3] = new JniArgumentValue ((closeIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
			__args [4] = new JniArgumentValue (closeIconDisabled);
			// popup goes in slot 5 right after closeIconDisabled; the order must match the ZZ in
			// the signature.
			__args [5] = new JniArgumentValue (popup);
			__args [6] = new JniArgumentValue ((show == null) ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Deleted in finally for the same reason as in CreateInApp. The other six arguments
			// are either handles kept alive below or plain booleans.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (context);
			GC.KeepAlive (view);
			GC.KeepAlive (closeIcon);
			GC.KeepAlive (show);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='inAppWithFilters' and count(parameter)=8 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.view.View'] and parameter[4][@type='android.widget.ImageButton'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='com.eltevan.android.inapp.callbacks.GetInAppCallback'] and parameter[8][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
	[global::Android.Runtime.RegisterAttribute ("inAppWithFilters", "(Landroid/content/Context;Ljava/lang/String;Landroid/view/View;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/GetInAppCallback;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void InAppWithFilters (global::Android.Content.Context? context, string? inAppCode, global::Android.Views.View? view, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, bool popup, global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback? callback, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		// Eight parameters with two callback types. GetInAppCallback precedes ShowInAppCallback in
		// both the signature and the slot order.
		const string __id = "inAppWithFilters.(Landroid/content/Context;Ljava/lang/String;Landroid/view/View;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/GetInAppCallback;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
		var native_inAppCode = global::Android.Runtime.JNIEnv.NewString (inAppCode);
		try {
			// The string is in slot 1, directly after the Context, unlike InAppValidations where
			// it is slot 2.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue (native_inAppCode);
			__args [2] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [3] = new JniArgumentValue ((closeIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
			__args [4] = new JniArgumentValue (closeIconDisabled);
			__args [5] = new JniArgumentValue (popup);
			// A null callback is passed as a null handle; whether the Java side tolerates that is
			// not decided here.
			__args [6] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
			__args [7] = new JniArgumentValue ((show == null) ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			// Frees the string, then keeps alive every reference argument, both callbacks
			// included, until the Java method has returned.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_inAppCode);
			GC.KeepAlive (context);
			GC.KeepAlive (view);
			GC.KeepAlive (closeIcon);
			GC.KeepAlive (callback);
			GC.KeepAlive (show);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='showInAppOrPopup' and count(parameter)=7 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.View'] and parameter[3][@type='com.eltevan.android.inapp.models.InApp'] and parameter[4][@type='android.widget.ImageButton'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
	[global::Android.Runtime.RegisterAttribute ("showInAppOrPopup", "(Landroid/content/Context;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void ShowInAppOrPopup (global::Android.Content.Context? context, global::Android.Views.View? view, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, bool popup, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? show)
	{
		// Takes an InApp object where the other display methods take a code string, so there is no
		// string to create or delete.
		const string __id = "showInAppOrPopup.(Landroid/content/Context;Landroid/view/View;Lcom/eltevan/android/inapp/models/InApp;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
		try {
			// Seven slots: three objects, the close icon, two booleans and the callback.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [2] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			__args [3] = new JniArgumentValue ((closeIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
			__args [4] = new JniArgumentValue (closeIconDisabled);
			__args [5] = new JniArgumentValue (popup);
			__args [6] = new JniArgumentValue ((show == null) ? IntPtr.Zero : ((global::Java.Lang.Object) show).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (view);
			// inApp is kept alive here because, unlike a string code, it is a managed peer whose
			// handle was passed.
			GC.KeepAlive (inApp);
			GC.KeepAlive (closeIcon);
			GC.KeepAlive (show);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='updateInAppGet' and count(parameter)=8 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp'] and parameter[3][@type='android.view.View'] and parameter[4][@type='android.widget.ImageButton'] and parameter[5][@type='boolean'] and parameter[6][@type='boolean'] and parameter[7][@type='com.eltevan.android.inapp.callbacks.GetInAppCallback'] and parameter[8][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
	[global::Android.Runtime.RegisterAttribute ("updateInAppGet", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Landroid/view/View;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/GetInAppCallback;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void UpdateInAppGet (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inAppDb, global::Android.Views.View? view, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, bool popup, global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback? getInAppCallback, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? showInAppCallback)
	{
		// The InApp argument is called inAppDb and sits in slot 1, straight after the Context.
		const string __id = "updateInAppGet.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Landroid/view/View;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/GetInAppCallback;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
		try {
			// Eight slots, laid out like InAppWithFilters but with an InApp record in place of the
			// code string.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((inAppDb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppDb).Handle);
			__args [2] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [3] = new JniArgumentValue ((closeIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
			__args [4] = new JniArgumentValue (closeIconDisabled);
			__args [5] = new JniArgumentValue (popup);
			// Slots 6 and 7 hold the two different callback types; mixing them up would fail the
			// Java type check rather than the C# one, only if the types differ.
			__args [6] = new JniArgumentValue ((getInAppCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) getInAppCallback).Handle);
			__args [7] = new JniArgumentValue ((showInAppCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) showInAppCallback).Handle);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (inAppDb);
			GC.KeepAlive (view);
			GC.KeepAlive (closeIcon);
			GC.KeepAlive (getInAppCallback);
			GC.KeepAlive (showInAppCallback);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='updateInAppValues' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InApp'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp']]"
	[global::Android.Runtime.RegisterAttribute ("updateInAppValues", "(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InApp;)Lcom/eltevan/android/inapp/models/InApp;", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe global::Com.Eltevan.Android.Inapp.Models.InApp? UpdateInAppValues (global::Com.Eltevan.Android.Inapp.Models.InApp? inAppDb, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp)
	{
		// Takes no Context. Both parameters are InApp, so the compiler cannot catch them being
		// swapped: inAppDb must be slot 0 and inApp slot 1.
		const string __id = "updateInAppValues.(Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InApp;)Lcom/eltevan/android/inapp/models/InApp;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((inAppDb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppDb).Handle);
			__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			// Returns an object reference, which the next line adopts.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Ownership of the local reference moves to the wrapper as in AddNewInApp; a null Java
			// result becomes null here.
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InApp> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (inAppDb);
			GC.KeepAlive (inApp);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.Utils']/class[@name='ShowInAppUtils']/method[@name='updateInAppWithInAppFromDatabase' and count(parameter)=9 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.inapp.models.InApp'] and parameter[3][@type='com.eltevan.android.inapp.models.InApp'] and parameter[4][@type='android.view.View'] and parameter[5][@type='android.widget.ImageButton'] and parameter[6][@type='boolean'] and parameter[7][@type='boolean'] and parameter[8][@type='com.eltevan.android.inapp.callbacks.GetInAppCallback'] and parameter[9][@type='com.eltevan.android.inapp.callbacks.ShowInAppCallback']]"
	[global::Android.Runtime.RegisterAttribute ("updateInAppWithInAppFromDatabase", "(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InApp;Landroid/view/View;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/GetInAppCallback;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V", "")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
	public unsafe void UpdateInAppWithInAppFromDatabase (global::Android.Content.Context? context, global::Com.Eltevan.Android.Inapp.Models.InApp? inApp, global::Com.Eltevan.Android.Inapp.Models.InApp? inAppDb, global::Android.Views.View? view, global::Android.Widget.ImageButton? closeIcon, bool closeIconDisabled, bool popup, global::Com.Eltevan.Android.Inapp.Callbacks.GetInAppCallback? getInAppCallback, global::Com.Eltevan.Android.Inapp.Callbacks.ShowInAppCallback? showInAppCallback)
	{
		// Nine parameters. inApp comes before inAppDb here, which is the reverse of
		// UpdateInAppValues, so call sites copied between the two must swap them.
		const string __id = "updateInAppWithInAppFromDatabase.(Landroid/content/Context;Lcom/eltevan/android/inapp/models/InApp;Lcom/eltevan/android/inapp/models/InApp;Landroid/view/View;Landroid/widget/ImageButton;ZZLcom/eltevan/android/inapp/callbacks/GetInAppCallback;Lcom/eltevan/android/inapp/callbacks/ShowInAppCallback;)V";
		try {
			// Nine slots; the booleans move to indexes 5 and 6 because the extra InApp shifts
			// everything after slot 2 by one.
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new JniArgumentValue ((inApp == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inApp).Handle);
			__args [2] = new JniArgumentValue ((inAppDb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) inAppDb).Handle);
			__args [3] = new JniArgumentValue ((view == null) ? IntPtr.Zero : ((global::Java.Lang.Object) view).Handle);
			__args [4] = new JniArgumentValue ((closeIcon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) closeIcon).Handle);
			__args [5] = new JniArgumentValue (closeIconDisabled);
			__args [6] = new JniArgumentValue (popup);
			__args [7] = new JniArgumentValue ((getInAppCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) getInAppCallback).Handle);
			__args [8] = new JniArgumentValue ((showInAppCallback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) showInAppCallback).Handle);
			// Every reference argument, both InApp records included, is kept alive below until
			// this call returns.
			_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
		} finally {
			GC.KeepAlive (context);
			GC.KeepAlive (inApp);
			GC.KeepAlive (inAppDb);
			GC.KeepAlive (view);
			GC.KeepAlive (closeIcon);
			GC.KeepAlive (getInAppCallback);
			GC.KeepAlive (showInAppCallback);
		}
	}

	/// <summary>
	/// The $ in the JNI name marks a Java nested class. This wrapper exposes only the binding
	/// plumbing and no callable members.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/Utils/ShowInAppUtils$WhenMappings", DoNotGenerateAcw=true)]
	public sealed class WhenMappings : global::Java.Lang.Object {

		/// <summary>
		/// Hides the outer type's class_ref and returns the nested Java class handle instead.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returns the nested type's own table, so base-class lookups target the nested Java class
		/// rather than ShowInAppUtils.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Like the outer type's ThresholdClass, but for the nested Java class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Pairs with ThresholdClass above; both come from this nested type's _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2213:UnrecognizedReflectionPattern", Justification = "Trimming doesn't currently support trimming Java.Interop.JniPeerMembers.JniPeerTypes")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// The only constructor is internal and wraps an existing handle, so managed code never
		/// creates this nested type directly.
		/// </summary>
		internal WhenMappings (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// A separate static table from the outer class's. Its JNI name must match the nested Java
		/// class exactly, including the $ separator.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/Utils/ShowInAppUtils$WhenMappings", typeof (global::Com.Eltevan.Android.Inapp.Utils.ShowInAppUtils.WhenMappings));
	}
}
