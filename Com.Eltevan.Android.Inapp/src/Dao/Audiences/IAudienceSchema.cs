/*
 * Declares the managed interface bound to the Java type AudienceSchema, carrying the audience
 * table name, its creation SQL and its column names as interface constants. The nested sealed
 * Companion wraps the Java companion object: it repeats those constants and adds
 * GetAUDIENCE_COLUMNS, the only member here that calls into Java. The Register attribute names
 * IAudienceSchemaInvoker as the class used when a Java AudienceSchema instance must be presented
 * as this interface.
 */
using System;
using Android.Runtime;
using System.Runtime.Versioning;
using System.Runtime.CompilerServices;
using Java.Interop;
namespace Com.Eltevan.Android.Inapp.Dao.Audiences {
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/AudienceSchema", "", "Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchemaInvoker")]
	public partial interface IAudienceSchema : IJavaObject, IJavaPeerable {
		private static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/dao/audiences/AudienceSchema", typeof (IAudienceSchema), true);

		/// <summary>
		/// <para>The audiences table name.</para>
		/// </summary>
		[global::Android.Runtime.Register ("AUDIENCE_TABLE")]
		public const string AudienceTable = "Audience";

		/// <summary>
		/// <para>Create audience table SQL sentence.</para>
		/// </summary>
		[global::Android.Runtime.Register ("AUDIENCE_TABLE_CREATE")]
		public const string AudienceTableCreate = "\n            CREATE TABLE IF NOT EXISTS\n                Audience (\n                    id PRIMARY KEY INCREMENT NUMBER,\n                    audiences TEXT,\n                    lastSync TEXT\n                )\n            ";

		/// <summary>
		/// <para>The audiences column.</para>
		/// </summary>
		[global::Android.Runtime.Register ("COLUMN_AUDIENCES")]
		public const string ColumnAudiences = "audiences";

		/// <summary>
		/// <para>The id column.</para>
		/// </summary>
		[global::Android.Runtime.Register ("COLUMN_ID")]
		public const string ColumnId = "id";

		/// <summary>
		/// <para>The last sync column.</para>
		/// </summary>
		[global::Android.Runtime.Register ("COLUMN_LAST_SYNC")]
		public const string ColumnLastSync = "lastSync";

		[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/AudienceSchema$Companion", DoNotGenerateAcw=true)]
		public sealed partial class Companion : global::Java.Lang.Object {
			/// <summary>
			/// These constants duplicate the interface's values, and both sets compile into callers
			/// as literals, so editing one copy without the others leaves callers with different
			/// names for the same table or column.
			/// </summary>
			[global::Android.Runtime.Register ("AUDIENCE_TABLE")]
			public const string AudienceTable = "Audience";

			[global::Android.Runtime.Register ("AUDIENCE_TABLE_CREATE")]
			public const string AudienceTableCreate = "\n            CREATE TABLE IF NOT EXISTS\n                Audience (\n                    id PRIMARY KEY INCREMENT NUMBER,\n                    audiences TEXT,\n                    lastSync TEXT\n                )\n            ";

			[global::Android.Runtime.Register ("COLUMN_AUDIENCES")]
			public const string ColumnAudiences = "audiences";

			[global::Android.Runtime.Register ("COLUMN_ID")]
			public const string ColumnId = "id";

			[global::Android.Runtime.Register ("COLUMN_LAST_SYNC")]
			public const string ColumnLastSync = "lastSync";

			/// <summary>
			/// Calls the Java getter nonvirtually through its JNI signature with no arguments, then
			/// copies the returned Java String array into a managed string[]; TransferLocalRef lets
			/// GetArray free the returned local reference afterwards.
			/// </summary>
			[global::Android.Runtime.Register ("getAUDIENCE_COLUMNS", "()[Ljava/lang/String;", "")]
			public unsafe string[] GetAUDIENCE_COLUMNS ()
			{
				try {
					return (string[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAUDIENCE_COLUMNS.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
				} finally {
				}
			}

			/// <summary>
			/// Resolves the Companion's Java class from _members; the new modifier hides an
			/// inherited member of the same name.
			/// </summary>
			internal new static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/dao/audiences/AudienceSchema$Companion", typeof (Companion));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Because the class is sealed, the static Companion class reference serves here
			/// instead of a per-instance class lookup.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so instances come only from existing Java references handed over by the
			/// binding layer, with ownership set by transfer.
			/// </summary>
			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
