/*
 * Exposes the column names and table-creation SQL of an inApp table, plus managed wrappers for the
 * Java types InAppSchema, its nested Companion, and InAppDao. The same string constants appear
 * three times: in the obsolete abstract class, in the IInAppSchema interface and in Companion. All
 * three copies must stay identical to each other and to the Java constants named in each Register
 * attribute. A Java object that implements InAppSchema but has no managed peer is wrapped by
 * IInAppSchemaInvoker, which checks the object's type and then holds a global reference to its
 * runtime class until disposed. Companion adds the one call into Java, GetINAPP_COLUMNS, which
 * copies a Java String array into a managed string[].
 */
using System;
using Android.Runtime;
using Java.IO;
using Java.Interop;
using Java.Lang;

namespace Com.Eltevan.Android.Inapp.Dao.InApp
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/class[@name='InAppSchema']"
    [Register("com/eltevan/android/inapp/dao/inApp/InAppSchema", DoNotGenerateAcw = true)]
    [Obsolete("Use the 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema' type. This class will be removed in a future release.")]
    public abstract class InAppSchema : Java.Lang.Object
    {

        /// <summary>
        /// Each value is a C# const, so callers in other assemblies copy the string into their own
        /// code when they are built, and a change here reaches them only after they are rebuilt.
        /// The Register name ties each constant to the matching Java field.
        /// </summary>
        [Register("COLUMN_CREATED_AT")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnCreatedAt'. This class will be removed in a future release.")]
        public const string ColumnCreatedAt = "created_at";
        [Register("COLUMN_CREATED_TIME")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnCreatedTime'. This class will be removed in a future release.")]
        public const string ColumnCreatedTime = "createdTime";
        [Register("COLUMN_EXPIRED_TIME")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnExpiredTime'. This class will be removed in a future release.")]
        public const string ColumnExpiredTime = "expiredTime";
        [Register("COLUMN_INAPP_ACTION")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnInappAction'. This class will be removed in a future release.")]
        public const string ColumnInappAction = "action";
        [Register("COLUMN_INAPP_CUSTOM_DATA")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnInappCustomData'. This class will be removed in a future release.")]
        public const string ColumnInappCustomData = "customData";
        [Register("COLUMN_INAPP_FILTERS")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnInappFilters'. This class will be removed in a future release.")]
        public const string ColumnInappFilters = "filters";
        [Register("COLUMN_INAPP_ID")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnInappId'. This class will be removed in a future release.")]
        public const string ColumnInappId = "inAppId";
        [Register("COLUMN_INAPP_LAYOUT")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnInappLayout'. This class will be removed in a future release.")]
        public const string ColumnInappLayout = "layout";
        /// <summary>
        /// timesClicked and timesShowed (next) are separate columns from numberOfClicks and
        /// numberOfShows further down; all four are NUMBER columns in the create statement.
        /// </summary>
        [Register("COLUMN_INAPP_SHOW_TIMES_CLICKED")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnInappShowTimesClicked'. This class will be removed in a future release.")]
        public const string ColumnInappShowTimesClicked = "timesClicked";
        [Register("COLUMN_INAPP_SHOW_TIMES_SHOWED")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnInappShowTimesShowed'. This class will be removed in a future release.")]
        public const string ColumnInappShowTimesShowed = "timesShowed";
        [Register("COLUMN_LAST_VERSION_ID")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnLastVersionId'. This class will be removed in a future release.")]
        public const string ColumnLastVersionId = "lastVersionId";
        [Register("COLUMN_NAME")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnName'. This class will be removed in a future release.")]
        public const string ColumnName = "name";
        [Register("COLUMN_PROPERTIES_CONTENT_URL")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnPropertiesContentUrl'. This class will be removed in a future release.")]
        public const string ColumnPropertiesContentUrl = "contentUrl";
        /// <summary>
        /// dismissForever and wasDismissed (further down) are two distinct NUMBER columns, not two
        /// names for one value.
        /// </summary>
        [Register("COLUMN_PROPERTIES_DISMISS_FOREVER")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnPropertiesDismissForever'. This class will be removed in a future release.")]
        public const string ColumnPropertiesDismissForever = "dismissForever";
        [Register("COLUMN_PROPERTIES_NUMBER_OF_CLICKS")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnPropertiesNumberOfClicks'. This class will be removed in a future release.")]
        public const string ColumnPropertiesNumberOfClicks = "numberOfClicks";
        [Register("COLUMN_PROPERTIES_NUMBER_OF_SHOWS")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnPropertiesNumberOfShows'. This class will be removed in a future release.")]
        public const string ColumnPropertiesNumberOfShows = "numberOfShows";
        /// <summary>
        /// showTime is declared NUMBER in the create statement, unlike createdTime, expiredTime and
        /// renewalTime, which are all TEXT.
        /// </summary>
        [Register("COLUMN_PROPERTIES_SHOWTIME")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnPropertiesShowtime'. This class will be removed in a future release.")]
        public const string ColumnPropertiesShowtime = "showTime";
        [Register("COLUMN_RENEWAL_TIME")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnRenewalTime'. This class will be removed in a future release.")]
        public const string ColumnRenewalTime = "renewalTime";
        /// <summary>
        /// code, width and height share the COLUMN_SCHEMA prefix in their Java names; code is TEXT,
        /// while width and height are NUMBER.
        /// </summary>
        [Register("COLUMN_SCHEMA_CODE")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnSchemaCode'. This class will be removed in a future release.")]
        public const string ColumnSchemaCode = "code";
        [Register("COLUMN_SCHEMA_HEIGHT")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnSchemaHeight'. This class will be removed in a future release.")]
        public const string ColumnSchemaHeight = "height";
        [Register("COLUMN_SCHEMA_WIDTH")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnSchemaWidth'. This class will be removed in a future release.")]
        public const string ColumnSchemaWidth = "width";
        [Register("COLUMN_SHOW_ONCE")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnShowOnce'. This class will be removed in a future release.")]
        public const string ColumnShowOnce = "showOnce";
        /// <summary>
        /// created_at and updated_at are snake case, while every other column name here is camel
        /// case, so one naming rule cannot derive all the names.
        /// </summary>
        [Register("COLUMN_UPDATED_AT")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnUpdatedAt'. This class will be removed in a future release.")]
        public const string ColumnUpdatedAt = "updated_at";
        [Register("COLUMN_VERSION")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnVersion'. This class will be removed in a future release.")]
        public const string ColumnVersion = "version";
        [Register("COLUMN_WAS_DISMISSED")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.ColumnWasDismissed'. This class will be removed in a future release.")]
        public const string ColumnWasDismissed = "wasDismissed";
        /// <summary>
        /// The create statement below spells out the literal inApp instead of using this constant,
        /// so renaming the table means editing both.
        /// </summary>
        [Register("INAPP_TABLE")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.InappTable'. This class will be removed in a future release.")]
        public const string InappTable = "inApp";
        /// <summary>
        /// Because the SQL uses CREATE TABLE IF NOT EXISTS, running it against an existing table
        /// does nothing, so adding a column to this text does not add that column to a table
        /// created earlier. It lists the 25 columns named by the constants above and declares no
        /// primary key or NOT NULL constraint, so the table itself does not reject duplicate
        /// inAppId rows.
        /// </summary>
        [Register("INAPP_TABLE_CREATE")]
        [Obsolete("Use 'Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema.InappTableCreate'. This class will be removed in a future release.")]
        public const string InappTableCreate = "\n           CREATE TABLE IF NOT EXISTS\n            " +
        "inApp (\n                inAppId NUMBER,\n                created_at TEXT,\n                " +
        "updated_at TEXT,\n                lastVersionId NUMBER,\n                showOnce NUM" +
        "BER,\n                renewalTime TEXT,\n                createdTime TEXT,\n          " +
        "      expiredTime TEXT,\n                timesShowed NUMBER,\n                timesCli" +
        "cked NUMBER,\n                contentUrl TEXT,\n                showTime NUMBER,\n      " +
        "          numberOfShows NUMBER,\n                numberOfClicks NUMBER,\n             " +
        "   dismissForever NUMBER,\n                version NUMBER,\n                code TEXT" +
        ",\n                width NUMBER,\n                height NUMBER,\n                wasDis" +
        "missed NUMBER,\n                layout TEXT,\n                action TEXT,\n             " +
        "   customData TEXT,\n                filters TEXT,\n                name TEXT\n           " +
        " )\n            ";

        /// <summary>
        /// The class is abstract and this constructor is internal, so nothing can create an
        /// instance and only this assembly could derive from it; the class serves only to hold the
        /// constants.
        /// </summary>
        internal InAppSchema()
        {
        }
    }


    // Metadata.xml XPath interface reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/interface[@name='InAppSchema']"
    [Register("com/eltevan/android/inapp/dao/inApp/InAppSchema", "", "Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchemaInvoker")]
    public interface IInAppSchema : IJavaObject, IDisposable, IJavaPeerable
    {
        /// <summary>
        /// Peer-member table for the Java InAppSchema type, kept in the interface itself as a
        /// private static field.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/inapp/dao/inApp/InAppSchema", typeof(IInAppSchema), true);



        /// <summary>
        /// Same values as the obsolete class above, so code compiled against either name embeds the
        /// same strings.
        /// </summary>
        [Register("COLUMN_CREATED_AT")]
        public const string ColumnCreatedAt = "created_at";
        [Register("COLUMN_CREATED_TIME")]
        public const string ColumnCreatedTime = "createdTime";
        [Register("COLUMN_EXPIRED_TIME")]
        public const string ColumnExpiredTime = "expiredTime";
        [Register("COLUMN_INAPP_ACTION")]
        public const string ColumnInappAction = "action";
        [Register("COLUMN_INAPP_CUSTOM_DATA")]
        public const string ColumnInappCustomData = "customData";
        [Register("COLUMN_INAPP_FILTERS")]
        public const string ColumnInappFilters = "filters";
        [Register("COLUMN_INAPP_ID")]
        public const string ColumnInappId = "inAppId";
        [Register("COLUMN_INAPP_LAYOUT")]
        public const string ColumnInappLayout = "layout";
        [Register("COLUMN_INAPP_SHOW_TIMES_CLICKED")]
        public const string ColumnInappShowTimesClicked = "timesClicked";
        [Register("COLUMN_INAPP_SHOW_TIMES_SHOWED")]
        public const string ColumnInappShowTimesShowed = "timesShowed";
        [Register("COLUMN_LAST_VERSION_ID")]
        public const string ColumnLastVersionId = "lastVersionId";
        [Register("COLUMN_NAME")]
        public const string ColumnName = "name";
        [Register("COLUMN_PROPERTIES_CONTENT_URL")]
        public const string ColumnPropertiesContentUrl = "contentUrl";
        [Register("COLUMN_PROPERTIES_DISMISS_FOREVER")]
        public const string ColumnPropertiesDismissForever = "dismissForever";
        [Register("COLUMN_PROPERTIES_NUMBER_OF_CLICKS")]
        public const string ColumnPropertiesNumberOfClicks = "numberOfClicks";
        [Register("COLUMN_PROPERTIES_NUMBER_OF_SHOWS")]
        public const string ColumnPropertiesNumberOfShows = "numberOfShows";
        [Register("COLUMN_PROPERTIES_SHOWTIME")]
        public const string ColumnPropertiesShowtime = "showTime";
        [Register("COLUMN_RENEWAL_TIME")]
        public const string ColumnRenewalTime = "renewalTime";
        [Register("COLUMN_SCHEMA_CODE")]
        public const string ColumnSchemaCode = "code";
        [Register("COLUMN_SCHEMA_HEIGHT")]
        public const string ColumnSchemaHeight = "height";
        [Register("COLUMN_SCHEMA_WIDTH")]
        public const string ColumnSchemaWidth = "width";
        [Register("COLUMN_SHOW_ONCE")]
        public const string ColumnShowOnce = "showOnce";
        [Register("COLUMN_UPDATED_AT")]
        public const string ColumnUpdatedAt = "updated_at";
        [Register("COLUMN_VERSION")]
        public const string ColumnVersion = "version";
        [Register("COLUMN_WAS_DISMISSED")]
        public const string ColumnWasDismissed = "wasDismissed";
        /// <summary>
        /// Interface copy of the table name; InappTableCreate below embeds the literal inApp rather
        /// than referring to this constant.
        /// </summary>
        [Register("INAPP_TABLE")]
        public const string InappTable = "inApp";
        /// <summary>
        /// Single-literal form of the create statement. Any column change must be made here, in the
        /// obsolete class and in Companion, and in the Java constant each copy mirrors.
        /// </summary>
        [Register("INAPP_TABLE_CREATE")]
        public const string InappTableCreate = "\n           CREATE TABLE IF NOT EXISTS\n            inApp (\n                inAppId NUMBER,\n                created_at TEXT,\n                updated_at TEXT,\n                lastVersionId NUMBER,\n                showOnce NUMBER,\n                renewalTime TEXT,\n                createdTime TEXT,\n                expiredTime TEXT,\n                timesShowed NUMBER,\n                timesClicked NUMBER,\n                contentUrl TEXT,\n                showTime NUMBER,\n                numberOfShows NUMBER,\n                numberOfClicks NUMBER,\n                dismissForever NUMBER,\n                version NUMBER,\n                code TEXT,\n                width NUMBER,\n                height NUMBER,\n                wasDismissed NUMBER,\n                layout TEXT,\n                action TEXT,\n                customData TEXT,\n                filters TEXT,\n                name TEXT\n            )\n            ";

        /// <summary>
        /// Wraps the Java nested class InAppSchema$Companion. Besides holding a third copy of the
        /// constants, it is the only type here with an instance method that calls into Java.
        /// </summary>
        [Register("com/eltevan/android/inapp/dao/inApp/InAppSchema$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// Keyed by the nested class's JNI name, in which '$' separates the outer and inner
            /// class; GetINAPP_COLUMNS resolves its Java method through this table.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/inapp/dao/inApp/InAppSchema$Companion", typeof(Companion));

            [Register("COLUMN_CREATED_AT")]
            public const string ColumnCreatedAt = "created_at";
            [Register("COLUMN_CREATED_TIME")]
            public const string ColumnCreatedTime = "createdTime";
            [Register("COLUMN_EXPIRED_TIME")]
            public const string ColumnExpiredTime = "expiredTime";
            [Register("COLUMN_INAPP_ACTION")]
            public const string ColumnInappAction = "action";
            [Register("COLUMN_INAPP_CUSTOM_DATA")]
            public const string ColumnInappCustomData = "customData";
            [Register("COLUMN_INAPP_FILTERS")]
            public const string ColumnInappFilters = "filters";
            [Register("COLUMN_INAPP_ID")]
            public const string ColumnInappId = "inAppId";
            [Register("COLUMN_INAPP_LAYOUT")]
            public const string ColumnInappLayout = "layout";
            [Register("COLUMN_INAPP_SHOW_TIMES_CLICKED")]
            public const string ColumnInappShowTimesClicked = "timesClicked";
            [Register("COLUMN_INAPP_SHOW_TIMES_SHOWED")]
            public const string ColumnInappShowTimesShowed = "timesShowed";
            [Register("COLUMN_LAST_VERSION_ID")]
            public const string ColumnLastVersionId = "lastVersionId";
            [Register("COLUMN_NAME")]
            public const string ColumnName = "name";
            [Register("COLUMN_PROPERTIES_CONTENT_URL")]
            public const string ColumnPropertiesContentUrl = "contentUrl";
            [Register("COLUMN_PROPERTIES_DISMISS_FOREVER")]
            public const string ColumnPropertiesDismissForever = "dismissForever";
            [Register("COLUMN_PROPERTIES_NUMBER_OF_CLICKS")]
            public const string ColumnPropertiesNumberOfClicks = "numberOfClicks";
            [Register("COLUMN_PROPERTIES_NUMBER_OF_SHOWS")]
            public const string ColumnPropertiesNumberOfShows = "numberOfShows";
            [Register("COLUMN_PROPERTIES_SHOWTIME")]
            public const string ColumnPropertiesShowtime = "showTime";
            [Register("COLUMN_RENEWAL_TIME")]
            public const string ColumnRenewalTime = "renewalTime";
            [Register("COLUMN_SCHEMA_CODE")]
            public const string ColumnSchemaCode = "code";
            [Register("COLUMN_SCHEMA_HEIGHT")]
            public const string ColumnSchemaHeight = "height";
            [Register("COLUMN_SCHEMA_WIDTH")]
            public const string ColumnSchemaWidth = "width";
            [Register("COLUMN_SHOW_ONCE")]
            public const string ColumnShowOnce = "showOnce";
            [Register("COLUMN_UPDATED_AT")]
            public const string ColumnUpdatedAt = "updated_at";
            [Register("COLUMN_VERSION")]
            public const string ColumnVersion = "version";
            [Register("COLUMN_WAS_DISMISSED")]
            public const string ColumnWasDismissed = "wasDismissed";
            [Register("INAPP_TABLE")]
            public const string InappTable = "inApp";
            /// <summary>
            /// Third copy of the create statement; it must list the same columns and types as the
            /// other two, so that whichever copy a caller uses creates the same table.
            /// </summary>
            [Register("INAPP_TABLE_CREATE")]
            public const string InappTableCreate = "\n           CREATE TABLE IF NOT EXISTS\n            inApp (\n                inAppId NUMBER,\n                created_at TEXT,\n                updated_at TEXT,\n                lastVersionId NUMBER,\n                showOnce NUMBER,\n                renewalTime TEXT,\n                createdTime TEXT,\n                expiredTime TEXT,\n                timesShowed NUMBER,\n                timesClicked NUMBER,\n                contentUrl TEXT,\n                showTime NUMBER,\n                numberOfShows NUMBER,\n                numberOfClicks NUMBER,\n                dismissForever NUMBER,\n                version NUMBER,\n                code TEXT,\n                width NUMBER,\n                height NUMBER,\n                wasDismissed NUMBER,\n                layout TEXT,\n                action TEXT,\n                customData TEXT,\n                filters TEXT,\n                name TEXT\n            )\n            ";

            /// <summary>
            /// Handle of the Java Companion class, read from the same peer-member table as the
            /// overrides below.
            /// </summary>
            internal static IntPtr class_ref
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override global::Java.Interop.JniPeerMembers JniPeerMembers
            {
                get
                {
                    return _members;
                }
            }

            /// <summary>
            /// The threshold class and type report Companion's own Java class and managed type to
            /// the Java.Lang.Object base. Because the class is sealed, no managed subclass can
            /// present a different pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get
                {
                    return _members.JniPeerType.PeerReference.Handle;
                }
            }

            [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            protected override global::System.Type ThresholdType
            {
                get
                {
                    return _members.ManagedPeerType;
                }
            }

            /// <summary>
            /// Internal, so outside code gets a Companion only by wrapping a handle that comes from
            /// Java, never by constructing one.
            /// </summary>
            internal Companion(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Calls the Java method getINAPP_COLUMNS, whose JNI signature takes no arguments and
            /// returns a String array.
            /// </summary>
            [Register("getINAPP_COLUMNS", "()[Ljava/lang/String;", "")]
            public unsafe string[] GetINAPP_COLUMNS()
            {
                // The call is non-virtual on this instance, which matches a sealed wrapper. The
                // returned local reference is passed to JNIEnv.GetArray with TransferLocalRef, so
                // GetArray takes charge of releasing it, and the caller receives a managed
                // string[] copy with no JNI reference left to free.
                return (string[])JNIEnv.GetArray(_members.InstanceMethods.InvokeNonvirtualObjectMethod("getINAPP_COLUMNS.()[Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof(string));
            }
        }

    }

    /// <summary>
    /// The interface's Register attribute names this type as its invoker, so it is used when a Java
    /// object implements InAppSchema but has no managed peer. It registers the same JNI name as the
    /// interface.
    /// </summary>
    [global::Android.Runtime.Register("com/eltevan/android/inapp/dao/inApp/InAppSchema", DoNotGenerateAcw = true)]
    internal class IInAppSchemaInvoker : Java.Lang.Object, global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema
    {
        /// <summary>
        /// Static table for the interface's Java class; java_class_ref reads from it, and Validate
        /// checks incoming handles against that class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/inapp/dao/inApp/InAppSchema", typeof(IInAppSchemaInvoker));

        /// <summary>
        /// Per-instance global reference to the wrapped object's actual runtime class, which may be
        /// a Java class implementing InAppSchema rather than InAppSchema itself. It is created in
        /// the constructor and released in Dispose, where IntPtr.Zero marks it as released.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Class handle for the interface, shared by all instances; unlike class_ref, it needs no
        /// per-instance cleanup.
        /// </summary>
        static IntPtr java_class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override System.IntPtr ThresholdClass
        {
            // Returns the runtime class captured in the constructor, not the interface class, so
            // the base sees the real Java type of the wrapped object; after Dispose this reads
            // IntPtr.Zero.
            get
            {
                return class_ref;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }


        /// <summary>
        /// Resolves a handle to an IInAppSchema through Java.Lang.Object.GetObject, which can hand
        /// back an existing managed peer instead of creating a new invoker; transfer states whether
        /// ownership of the handle's reference passes along.
        /// </summary>
        public static global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema GetObject(System.IntPtr  handle, global::Android.Runtime.JniHandleOwnership transfer)
        {
            return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Dao.InApp.IInAppSchema>(handle, transfer);
        }

        /// <summary>
        /// Runs as the base-constructor argument, so a handle of the wrong type is rejected before
        /// the base class wraps it.
        /// </summary>
        static IntPtr Validate(IntPtr handle)
        {
            // For example, an object of a Java class that does not implement InAppSchema fails
            // this check, and the exception message names that object's actual class.
            if (!JNIEnv.IsInstanceOf(handle, java_class_ref))
                throw new InvalidCastException($"Unable to convert instance of type '{JNIEnv.GetClassNameFromInstance (handle)}' to type 'com.eltevan.android.inapp.dao.inApp.InAppSchema'.");
            return handle;
        }

        /// <summary>
        /// Releases the global class reference first, then lets the base dispose the wrapped
        /// object.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // This zero check, together with the reset below, makes a second Dispose call skip the
            // delete, so the same global reference is never deleted twice.
            if (this.class_ref != System.IntPtr.Zero) {
                JNIEnv.DeleteGlobalRef (this.class_ref);
                class_ref = IntPtr.Zero;
            }
            base.Dispose (disposing);
        }


        /// <summary>
        /// Validate is evaluated inside the base call, before this body runs, so the body only ever
        /// sees handles that passed the type check.
        /// </summary>
        public IInAppSchemaInvoker(IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // JNI returns a local reference here, which is valid only during the current native
            // call and so cannot be stored in a field as it is.
            IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
            // Promoting it to a global reference keeps the class usable across calls for as long
            // as this wrapper lives; Dispose deletes it.
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            // Once the global reference exists, the local one is no longer needed, and deleting it
            // now keeps JNI's local reference table from filling.
            JNIEnv.DeleteLocalRef (local_ref);
        }


    }

    // Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.dao.inApp']/class[@name='InAppDao']"
    [Register("com/eltevan/android/inapp/dao/inApp/InAppDao", DoNotGenerateAcw = true)]
    public class InAppDao : Java.Lang.Object
    {
        /// <summary>
        /// Same pattern as the other wrappers: one static peer-member table for the Java InAppDao
        /// class backs class_ref, JniPeerMembers and both threshold properties.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("com/eltevan/android/inapp/dao/inApp/InAppDao", typeof(InAppDao));

        /// <summary>
        /// Internal, so only code in this assembly can reach the Java InAppDao class handle
        /// directly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get
            {
                return _members;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Both threshold properties read from the same static table, so they stay consistent for
        /// every instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get
            {
                return _members.ManagedPeerType;
            }
        }


        /// <summary>
        /// Protected and the only constructor, so wrappers are built from an existing Java handle,
        /// by the runtime or by a subclass, and never by creating a new Java object here.
        /// </summary>
        protected InAppDao(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
