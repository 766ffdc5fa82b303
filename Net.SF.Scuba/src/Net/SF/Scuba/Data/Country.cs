/*
 * Makes the Java class net/sf/scuba/data/Country usable from C#, in both directions. Calls from C#
 * go through the static members GetInstance and Values, which invoke Java static methods through
 * the shared _members table and wrap the returned local references. Calls from Java into a C#
 * subclass reach each abstract member through a Get…Handler connector, which lazily builds a
 * delegate around an n_… method; that method finds the managed object and turns string results
 * into new Java strings. Country is abstract, so CountryInvoker is the concrete type for wrapping
 * an existing Java object; it forwards each member back to Java through its own _members table.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Net.SF.Scuba.Data
{
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build that net/sf/scuba/data/Country already exists
	/// in Java, so no Java wrapper class is produced for this C# type.
	/// </summary>
	[global::Android.Runtime.Register("net/sf/scuba/data/Country", DoNotGenerateAcw=true)]
	public abstract class Country : global::Java.Lang.Object
	{
		/// <summary>
		/// The Register attribute maps Java getName to this property and names GetGetNameHandler as
		/// its connector, so Java calls reach an override in a C# subclass.
		/// </summary>
		public abstract string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get;
		}

		/// <summary>
		/// This works the same way as Name, with GetGetNationalityHandler as the connector.
		/// </summary>
		public abstract string Nationality {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='getNationality' and count(parameter)=0]"
			[Register ("getNationality", "()Ljava/lang/String;", "GetGetNationalityHandler")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='toAlpha2Code' and count(parameter)=0]"
		[Register ("toAlpha2Code", "()Ljava/lang/String;", "GetToAlpha2CodeHandler")]
		public abstract string ToAlpha2Code ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='toAlpha3Code' and count(parameter)=0]"
		[Register ("toAlpha3Code", "()Ljava/lang/String;", "GetToAlpha3CodeHandler")]
		public abstract string ToAlpha3Code ();

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='valueOf' and count(parameter)=0]"
		[Register ("valueOf", "()I", "GetValueOfHandler")]
		public abstract int ValueOf ();

		/// <summary>
		/// The JNI handle of the Java class is resolved by _members. The handle is hidden with new
		/// so that code using Country.class_ref gets this class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base-class invocation helpers resolve Java methods through this table, so every call
		/// on a Country goes to net/sf/scuba/data/Country and not to java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the Java class that marks this binding layer. Together with ThresholdType, it
		/// lets the runtime tell whether an object is exactly this type or a C# subclass of it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Dispatch helpers compare the object's runtime type with this type to choose between
		/// virtual and non-virtual Java calls.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps a Java object that already exists. The transfer argument says whether the
		/// wrapper takes over the reference, and CountryInvoker builds on this constructor.
		/// </summary>
		protected Country (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This constructor creates a new Java Country through its no-argument constructor. The
		/// base call passes IntPtr.Zero so that no object is attached yet.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/constructor[@name='Country' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe Country () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached by the time the base constructor returns, the
			// method returns early so that a second Java object is not created.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" is the JNI signature of a constructor that takes no arguments and returns
			// void.
			const string __id = "()V";
			// Passing the runtime type of this, rather than typeof(Country), lets a C# subclass
			// get a Java instance that matches the subclass.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef hands ownership of the new local reference to this wrapper. The
			// handle must be set before FinishCreateInstance runs.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			// This completes the binding of the new Java object to this managed instance, which is
			// only possible once SetHandle has run.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// This cached delegate stays null until Java first asks for the getName connector.
		/// </summary>
		static Delegate? cb_getName;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built lazily and without a lock. Two threads that race here may each
		/// build one, but both wrap the same n_GetName, so either result works.
		/// </summary>
		static Delegate GetGetNameHandler ()
		{
			if (cb_getName == null)
				cb_getName = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetName);
			return cb_getName;
		}

		/// <summary>
		/// Java enters here when it calls getName on an object whose implementation is in C#.
		/// jnienv is the JNI environment and native__this is the Java receiver.
		/// </summary>
		static IntPtr n_GetName (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the receiver reference belongs to the JNI caller, so
			// this lookup must not release it.
			Net.SF.Scuba.Data.Country __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Country> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The managed string becomes a new Java string, which is returned to Java as a local
			// reference.
			return JNIEnv.NewString (__this.Name);
		}
#pragma warning restore 0169

		/// <summary>
		/// This delegate is cached for the getNationality connector and follows the same lazy
		/// pattern as cb_getName.
		/// </summary>
		static Delegate? cb_getNationality;
#pragma warning disable 0169
		static Delegate GetGetNationalityHandler ()
		{
			if (cb_getNationality == null)
				cb_getNationality = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetNationality);
			return cb_getNationality;
		}

		/// <summary>
		/// This is the Java-to-C# entry for getNationality. It resolves the managed receiver
		/// without taking ownership and returns the property value as a new Java string.
		/// </summary>
		static IntPtr n_GetNationality (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Data.Country __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Country> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Nationality);
		}
#pragma warning restore 0169

		/// <summary>
		/// This calls the Java static getInstance(int) and wraps the Country object that Java
		/// returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("getInstance", "(I)Lnet/sf/scuba/data/Country;", "")]
		public static unsafe global::Net.SF.Scuba.Data.Country GetInstance (int code)
		{
			const string __id = "getInstance.(I)Lnet/sf/scuba/data/Country;";
			// A one-slot argument block on the stack holds the single int parameter. It needs no
			// freeing and lasts only for this call.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef lets the wrapper take over the returned local reference and release
			// it.
			return global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Country> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// This overload selects the instance by a string code instead of an int, by calling Java
		/// getInstance(String).
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getInstance", "(Ljava/lang/String;)Lnet/sf/scuba/data/Country;", "")]
		public static unsafe global::Net.SF.Scuba.Data.Country GetInstance (string code)
		{
			const string __id = "getInstance.(Ljava/lang/String;)Lnet/sf/scuba/data/Country;";
			// The C# string is turned into a Java string whose local reference this method owns
			// until the finally block.
			IntPtr native_code = JNIEnv.NewString (code);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_code);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Country> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The local reference is deleted even if the Java call throws, so repeated calls
				// do not pile up local references.
				JNIEnv.DeleteLocalRef (native_code);
			}
		}

		/// <summary>
		/// This delegate is cached for the toAlpha2Code connector and is built on first request.
		/// </summary>
		static Delegate? cb_toAlpha2Code;
#pragma warning disable 0169
		static Delegate GetToAlpha2CodeHandler ()
		{
			if (cb_toAlpha2Code == null)
				cb_toAlpha2Code = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToAlpha2Code);
			return cb_toAlpha2Code;
		}

		/// <summary>
		/// This is the Java-to-C# entry for toAlpha2Code. It returns the override's result as a new
		/// Java string.
		/// </summary>
		static IntPtr n_ToAlpha2Code (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Data.Country __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Country> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ToAlpha2Code ());
		}
#pragma warning restore 0169

		/// <summary>
		/// This delegate is cached for the toAlpha3Code connector and is built on first request.
		/// </summary>
		static Delegate? cb_toAlpha3Code;
#pragma warning disable 0169
		static Delegate GetToAlpha3CodeHandler ()
		{
			if (cb_toAlpha3Code == null)
				cb_toAlpha3Code = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_ToAlpha3Code);
			return cb_toAlpha3Code;
		}

		/// <summary>
		/// This is the Java-to-C# entry for toAlpha3Code. It turns the result into a Java string
		/// the same way as n_ToAlpha2Code.
		/// </summary>
		static IntPtr n_ToAlpha3Code (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Data.Country __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Country> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.ToAlpha3Code ());
		}
#pragma warning restore 0169

		static Delegate? cb_valueOf;
#pragma warning disable 0169
		/// <summary>
		/// The _JniMarshal_PP_I shape returns a plain int, so, unlike the string connectors, it
		/// needs no conversion of the result.
		/// </summary>
		static Delegate GetValueOfHandler ()
		{
			if (cb_valueOf == null)
				cb_valueOf = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_ValueOf);
			return cb_valueOf;
		}

		/// <summary>
		/// The int from the managed ValueOf goes back to Java unchanged.
		/// </summary>
		static int n_ValueOf (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Data.Country __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Data.Country> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.ValueOf ();
		}
#pragma warning restore 0169

		/// <summary>
		/// This calls the Java static values() and returns its array as managed Country wrappers.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lnet/sf/scuba/data/Country;", "")]
		public static unsafe global::Net.SF.Scuba.Data.Country[] Values ()
		{
			const string __id = "values.()[Lnet/sf/scuba/data/Country;";
		
			// The arguments are null because Java values() takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray takes ownership of the returned array reference and builds a Country[]
			// whose elements are wrapped as Country.
			return (global::Net.SF.Scuba.Data.Country[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.SF.Scuba.Data.Country));
		}

		/// <summary>
		/// This table is shared by every member of Country. It resolves and caches Java methods by
		/// the name-plus-signature id strings used above. Being static readonly, it is ready before
		/// any member can run.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2064:Reflection usage is incompatible with trimming for generic parameters of arguments passed into the called method. If the generic argument is annotated with 'DynamicallyAccessedMembersAttribute', the M:Java.Interop.JniPeerMembers.XAPeerMembers.ManagedPeerType property is not compatible. When ManagedPeerType's PublicParameterlessConstructor param is set to Constructible, it cannot guarantee that the ctor isn't linker trimmed. Provide the correct constraint to XAPeerMembers constructor's ManagedPeerType param.", Justification = "DTFP passes in a definite type to which is Constructible")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/data/Country", typeof (global::Net.SF.Scuba.Data.Country));
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']"
	[global::Android.Runtime.Register ("net/sf/scuba/data/Country", DoNotGenerateAcw=true)]
	internal class CountryInvoker : global::Net.SF.Scuba.Data.Country {
		/// <summary>
		/// CountryInvoker has its own table, registered under the same Java class but with
		/// typeof(CountryInvoker). Calls from the invoker therefore resolve against that type.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		/// <summary>
		/// Since ThresholdType is CountryInvoker itself, calls made through an invoker use ordinary
		/// virtual Java dispatch.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType => _members.ManagedPeerType;

		/// <summary>
		/// The runtime needs this public constructor to wrap a Java Country handle, because Country
		/// cannot be instantiated.
		/// </summary>
		public CountryInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Reading Name on an invoker calls Java getName on the wrapped object.
		/// </summary>
		public override unsafe string Name {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='getName' and count(parameter)=0]"
			[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
			
				// InvokeAbstractObjectMethod dispatches virtually on the Java object, because
				// there is no Java base body that could be called non-virtually.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString turns the returned java.lang.String into a C# string and releases the
				// local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This forwards to Java getNationality in the same way as Name.
		/// </summary>
		public override unsafe string Nationality {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='getNationality' and count(parameter)=0]"
			[Register ("getNationality", "()Ljava/lang/String;", "GetGetNationalityHandler")]
			get {
				const string __id = "getNationality.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// This forwards to Java toAlpha2Code and converts the resulting Java string.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='toAlpha2Code' and count(parameter)=0]"
		[Register ("toAlpha2Code", "()Ljava/lang/String;", "GetToAlpha2CodeHandler")]
		public override unsafe string ToAlpha2Code ()
		{
			const string __id = "toAlpha2Code.()Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// This forwards to Java toAlpha3Code and converts the resulting Java string.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='toAlpha3Code' and count(parameter)=0]"
		[Register ("toAlpha3Code", "()Ljava/lang/String;", "GetToAlpha3CodeHandler")]
		public override unsafe string ToAlpha3Code ()
		{
			const string __id = "toAlpha3Code.()Ljava/lang/String;";
		
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// This forwards to Java valueOf(). The int comes back directly, with no reference to
		/// release.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.data']/class[@name='Country']/method[@name='valueOf' and count(parameter)=0]"
		[Register ("valueOf", "()I", "GetValueOfHandler")]
		public override unsafe int ValueOf ()
		{
			const string __id = "valueOf.()I";
		
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// This is the invoker's own member table, separate from the one in Country, so that its
		/// lookups are bound to CountryInvoker.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2064:Reflection usage is incompatible with trimming for generic parameters of arguments passed into the called method. If the generic argument is annotated with 'DynamicallyAccessedMembersAttribute', the M:Java.Interop.JniPeerMembers.XAPeerMembers.ManagedPeerType property is not compatible. When ManagedPeerType's PublicParameterlessConstructor param is set to Constructible, it cannot guarantee that the ctor isn't linker trimmed. Provide the correct constraint to XAPeerMembers constructor's ManagedPeerType param.", Justification = "DTFP passes in a definite type to which is Constructible")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/data/Country", typeof (CountryInvoker));

	}
}
