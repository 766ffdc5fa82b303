/*
 * Holds the audience table's name, its CREATE TABLE IF NOT EXISTS statement and its three column
 * names as string constants, each tied by its Register attribute to the matching Java field. The
 * class is abstract and marked obsolete. The same values are declared again on IAudienceSchema and
 * on its nested Companion, so a change to any constant must be repeated in all three places to
 * keep them in step.
 */
using Java.Interop;
using Android.Runtime;
using System.Runtime.Versioning;
namespace Com.Eltevan.Android.Inapp.Dao.Audiences {
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/dao/audiences/AudienceSchema", DoNotGenerateAcw=true)]
	[System.Obsolete ("Use the 'Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchema' type. This class will be removed in a future release.")]
	public abstract partial class AudienceSchema : global::Java.Lang.Object {
		/// <summary>
		/// <para>The audiences table name.</para>
		/// </summary>
		[global::Android.Runtime.Register ("AUDIENCE_TABLE")]
		[System.Obsolete ("Use 'Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchema.AudienceTable'. This class will be removed in a future release.")]
		public const string AudienceTable = "Audience";

		/// <summary>
		/// <para>Create audience table SQL sentence.</para>
		/// </summary>
		[global::Android.Runtime.Register ("AUDIENCE_TABLE_CREATE")]
		[System.Obsolete ("Use 'Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchema.AudienceTableCreate'. This class will be removed in a future release.")]
		public const string AudienceTableCreate = "\n            CREATE TABLE IF NOT EXISTS\n                Audience (\n                    id PRIMARY KEY INCREMENT NUMBER,\n                    audiences TEXT,\n                    lastSync TEXT\n                )\n            ";

		/// <summary>
		/// <para>The audiences column.</para>
		/// </summary>
		[global::Android.Runtime.Register ("COLUMN_AUDIENCES")]
		[System.Obsolete ("Use 'Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchema.ColumnAudiences'. This class will be removed in a future release.")]
		public const string ColumnAudiences = "audiences";

		/// <summary>
		/// <para>The id column.</para>
		/// </summary>
		[global::Android.Runtime.Register ("COLUMN_ID")]
		[System.Obsolete ("Use 'Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchema.ColumnId'. This class will be removed in a future release.")]
		public const string ColumnId = "id";

		/// <summary>
		/// <para>The last sync column.</para>
		/// </summary>
		[global::Android.Runtime.Register ("COLUMN_LAST_SYNC")]
		[System.Obsolete ("Use 'Com.Eltevan.Android.Inapp.Dao.Audiences.IAudienceSchema.ColumnLastSync'. This class will be removed in a future release.")]
		public const string ColumnLastSync = "lastSync";

		/// <summary>
		/// With only this internal constructor and the abstract modifier, code outside this
		/// assembly can neither create nor derive from the class. Callers reach it only through its
		/// constants, which C# compiles into the calling code as literal values.
		/// </summary>
		internal AudienceSchema () {}
	}
}
