/*
 * Mirrors a Java constants class for managed code: service base addresses, geofence settings,
 * manifest property keys, platform names and request codes. Nearly every value is a compile-time
 * C# constant, so it is fixed in whatever assembly uses it and is never read back from Java. Only
 * Instance goes through JNI, fetching the Java INSTANCE field through the shared _members table.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons {
	[global::Android.Runtime.Register ("com/eltevan/android/commons/Constants", DoNotGenerateAcw=true)]
	public sealed partial class Constants : global::Java.Lang.Object {


		/// <summary>
		/// The standard Java name for the HMAC-SHA256 algorithm.
		/// </summary>
		[global::Android.Runtime.Register ("ALGORITHM_SHA_256")]
		public const string AlgorithmSha256 = (string) "HmacSHA256";

		/// <summary>
		/// Base address of the version 1 device service; DeviceApiV2 and DevDeviceApiV2 hold the
		/// version 2 and development version 2 addresses.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICE_API")]
		public const string DeviceApi = (string) "https://device-api.push-sdk.example/v1";

		[global::Android.Runtime.Register ("DEVICE_API_V2")]
		public const string DeviceApiV2 = (string) "https://device-api.push-sdk.example/v2";

		[global::Android.Runtime.Register ("DEV_DEVICE_API_V2")]
		public const string DevDeviceApiV2 = (string) "https://dev-device-api.push-sdk.example/v2";

		/// <summary>
		/// Worked value: 600000 ms / 1000 / 60 = 10 minutes.
		/// </summary>
		[global::Android.Runtime.Register ("GEOFENCE_DWELL_IN_MILLISECONDS")]
		public const int GeofenceDwellInMilliseconds = (int) 600000;

		/// <summary>
		/// Worked value: 86400000 ms / 1000 / 3600 = 24 hours.
		/// </summary>
		[global::Android.Runtime.Register ("GEOFENCE_EXPIRATION_IN_MILLISECONDS")]
		public const long GeofenceExpirationInMilliseconds = (long) 86400000L;

		/// <summary>
		/// Radius in meters, as the name states.
		/// </summary>
		[global::Android.Runtime.Register ("GEOFENCE_RADIUS_IN_METERS")]
		public const float GeofenceRadiusInMeters = (float) 150f;

		/// <summary>
		/// Worked value: 120000 ms / 1000 / 60 = 2 minutes. The misspelled name is the registered
		/// one and must stay as it is.
		/// </summary>
		[global::Android.Runtime.Register ("GEOFENCE_RESPONSIVE_IN_MILISECONDS")]
		public const int GeofenceResponsiveInMiliseconds = (int) 120000;

		[global::Android.Runtime.Register ("INAPP_API")]
		public const string InappApi = (string) "https://inapp-api.push-sdk.example/v1";

		[global::Android.Runtime.Register ("INBOX_API")]
		public const string InboxApi = (string) "https://inbox-api.push-sdk.example/v1";

		/// <summary>
		/// Nullable, because the Java field may hold null.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Eltevan.Android.Commons.Constants? Instance {
			get {
				// The field name joined with its JNI type signature; both have to match the Java
				// declaration for the lookup to succeed.
				const string __id = "INSTANCE.Lcom/eltevan/android/commons/Constants;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				// Every access reads the field again and wraps the result, taking ownership of the
				// local reference that GetObjectValue returned.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Commons.Constants> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PLATFORM_ANDROID")]
		public const string PlatformAndroid = (string) "android";

		/// <summary>
		/// Holds the same value as PlatformAndroid, so code that compares against the default
		/// treats it as the Android platform.
		/// </summary>
		[global::Android.Runtime.Register ("PLATFORM_DEFAULT")]
		public const string PlatformDefault = (string) "android";

		[global::Android.Runtime.Register ("PLATFORM_HARMONY")]
		public const string PlatformHarmony = (string) "harmony";

		/// <summary>
		/// Keys prefixed with "eltevan.", used for the activity, color and icon properties.
		/// </summary>
		[global::Android.Runtime.Register ("PROPERTY_ACTIVITY")]
		public const string PropertyActivity = (string) "eltevan.activity";

		[global::Android.Runtime.Register ("PROPERTY_COLOR")]
		public const string PropertyColor = (string) "eltevan.color";

		[global::Android.Runtime.Register ("PROPERTY_ICON")]
		public const string PropertyIcon = (string) "eltevan.icon";

		[global::Android.Runtime.Register ("PUSH_REQUEST_TIMESTAMP")]
		public const int PushRequestTimestamp = (int) 604800000;

		/// <summary>
		/// The request codes in this class, 50001, 50002, 50010, 50011 and 50012, are all
		/// different, so any result handler keyed on them can tell the requests apart.
		/// </summary>
		[global::Android.Runtime.Register ("REQUEST_PERMISSION_CODE")]
		public const int RequestPermissionCode = (int) 50001;

		[global::Android.Runtime.Register ("REQUEST_PUSH_PERMISSION_CODE")]
		public const int RequestPushPermissionCode = (int) 50002;

		[global::Android.Runtime.Register ("SERVICE_LOCATION_CODE")]
		public const int ServiceLocationCode = (int) 50012;

		[global::Android.Runtime.Register ("SERVICE_NIGHT_CODE")]
		public const int ServiceNightCode = (int) 50011;

		[global::Android.Runtime.Register ("SERVICE_STATISTIC_CODE")]
		public const int ServiceStatisticCode = (int) 50010;

		[global::Android.Runtime.Register ("SHARED_PREFERENCES_GOOGLE")]
		public const string SharedPreferencesGoogle = (string) "com.google.android.gms.appid";

		[global::Android.Runtime.Register ("TIMESTAMP")]
		public const int Timestamp = (int) 600000;

		[global::Android.Runtime.Register ("TOKEN")]
		public const string Token = (string) "token";

		/// <summary>
		/// Handle of the Java class, read from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// These overrides give the runtime the Java class and managed type for dispatch, both
		/// taken from _members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with RequiresUnreferencedCodeAttribute or RequiresDynamicCodeAttribute require usage of APIs that cannot be statically analyzed.", Justification = "Implemented in base type")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with RequiresUnreferencedCodeAttribute or RequiresDynamicCodeAttribute require usage of APIs that cannot be statically analyzed.", Justification = "Implemented in base type")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:Members annotated with RequiresUnreferencedCodeAttribute or RequiresDynamicCodeAttribute require usage of APIs that cannot be statically analyzed.", Justification = "Implemented in base type")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object, such as the one Instance returns, under the ownership
		/// rule that transfer gives.
		/// </summary>
		internal Constants (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the Java class name to this type; every JNI lookup in this class goes through this
		/// one table.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/commons/Constants", typeof (Constants));
	}
}
