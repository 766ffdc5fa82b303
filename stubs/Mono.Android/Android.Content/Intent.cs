// Stand-in for Android.Content.Intent (Mono.Android): what to start, with its action, data, flags and
// extras. An intent that names a class starts that activity or service (see Android.App.ActivityThread).
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
	[Register ("android/content/Intent", DoNotGenerateAcw = true)]
	public class Intent : Java.Lang.Object, IParcelable
	{
		public const string ActionView = "android.intent.action.VIEW";
		public const string ActionInsert = "android.intent.action.INSERT";
		public const string ActionMain = "android.intent.action.MAIN";
		public const string ActionSend = "android.intent.action.SEND";
		public const string ActionSendto = "android.intent.action.SENDTO";
		public const string ActionDial = "android.intent.action.DIAL";
		public const string ActionCall = "android.intent.action.CALL";
		public const string ActionPick = "android.intent.action.PICK";
		public const string ActionGetContent = "android.intent.action.GET_CONTENT";
		public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
		public const string ActionBootCompleted = "android.intent.action.BOOT_COMPLETED";
		public const string CategoryDefault = "android.intent.category.DEFAULT";
		public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
		public const string CategoryLauncher = "android.intent.category.LAUNCHER";
		public const string CategoryOpenable = "android.intent.category.OPENABLE";
		public const string ExtraText = "android.intent.extra.TEXT";
		public const string ExtraSubject = "android.intent.extra.SUBJECT";
		public const string ExtraEmail = "android.intent.extra.EMAIL";
		public const string ExtraStream = "android.intent.extra.STREAM";
		public const string ExtraTitle = "android.intent.extra.TITLE";

		readonly HashSet<string> categories = new ();

		protected Intent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		public Intent () { }

		public Intent (string action)
		{
			Action = action;
		}

		public Intent (string action, Android.Net.Uri uri) : this (action)
		{
			Data = uri;
		}

		public Intent (Context packageContext, Type type)
		{
			Component = new ComponentName (packageContext, type);
		}

		public Intent (Context packageContext, Java.Lang.Class cls) : this (packageContext, cls.Type) { }

		/// <summary>
		/// The package is not copied here, unlike Android's copy constructor.
		/// </summary>
		public Intent (Intent o)
		{
			Action = o.Action;
			Data = o.Data;
			Type = o.Type;
			Flags = o.Flags;
			Component = o.Component;
			categories.UnionWith (o.categories);
			if (o.Extras != null)
				Extras = new Bundle (o.Extras);
		}

		public string Action { get; set; }

		public Android.Net.Uri Data { get; set; }

		public string DataString => Data?.ToString ();

		public string Type { get; set; }

		public ActivityFlags Flags { get; set; }

		public ComponentName Component { get; set; }

		public string Package { get; set; }

		public ICollection<string> Categories => categories;

		public Bundle Extras { get; private set; }

		public Intent SetAction (string action) { Action = action; return this; }

		/// <summary>
		/// Android's SetData also clears the type, but here the type is kept.
		/// </summary>
		public Intent SetData (Android.Net.Uri data) { Data = data; return this; }

		/// <summary>
		/// Android's SetType also clears the data, but here the data is kept.
		/// </summary>
		public Intent SetType (string type) { Type = type; return this; }

		public Intent SetDataAndType (Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

		public Intent SetFlags (ActivityFlags flags) { Flags = flags; return this; }

		public Intent AddFlags (ActivityFlags flags) { Flags |= flags; return this; }

		public Intent AddCategory (string category) { categories.Add (category); return this; }

		public Intent SetPackage (string packageName) { Package = packageName; return this; }

		public Intent SetComponent (ComponentName component) { Component = component; return this; }

		public Intent SetClass (Context packageContext, Type type) { Component = new ComponentName (packageContext, type); return this; }

		Bundle ExtrasToWrite => Extras ??= new Bundle ();

		public bool HasExtra (string name) => Extras?.ContainsKey (name) == true;

		public Intent PutExtra (string name, string value) { ExtrasToWrite.PutString (name, value); return this; }

		public Intent PutExtra (string name, bool value) { ExtrasToWrite.PutBoolean (name, value); return this; }

		public Intent PutExtra (string name, int value) { ExtrasToWrite.PutInt (name, value); return this; }

		public Intent PutExtra (string name, long value) { ExtrasToWrite.PutLong (name, value); return this; }

		public Intent PutExtra (string name, double value) { ExtrasToWrite.PutDouble (name, value); return this; }

		public Intent PutExtra (string name, string [] value) { ExtrasToWrite.PutStringArray (name, value); return this; }

		public Intent PutExtra (string name, byte [] value) { ExtrasToWrite.PutByteArray (name, value); return this; }

		public Intent PutExtra (string name, Bundle value) { ExtrasToWrite.PutBundle (name, value); return this; }

		public Intent PutExtra (string name, IParcelable value) { ExtrasToWrite.PutParcelable (name, value); return this; }

		public Intent PutExtra (string name, Java.IO.ISerializable value) { ExtrasToWrite.PutSerializable (name, value); return this; }

		public Intent PutExtras (Bundle extras) { ExtrasToWrite.PutAll (extras); return this; }

		public string GetStringExtra (string name) => Extras?.GetString (name);

		public bool GetBooleanExtra (string name, bool defaultValue) => Extras == null ? defaultValue : Extras.GetBoolean (name, defaultValue);

		public int GetIntExtra (string name, int defaultValue) => Extras == null ? defaultValue : Extras.GetInt (name, defaultValue);

		public long GetLongExtra (string name, long defaultValue) => Extras == null ? defaultValue : Extras.GetLong (name, defaultValue);

		public double GetDoubleExtra (string name, double defaultValue) => Extras == null ? defaultValue : Extras.GetDouble (name, defaultValue);

		public string [] GetStringArrayExtra (string name) => Extras?.GetStringArray (name);

		public byte [] GetByteArrayExtra (string name) => Extras?.GetByteArray (name);

		public Bundle GetBundleExtra (string name) => Extras?.GetBundle (name);

		public Java.Lang.Object GetParcelableExtra (string name) => Extras?.GetParcelable (name);

		public void RemoveExtra (string name) => Extras?.Remove (name);

		public static Intent CreateChooser (Intent target, string title)
		{
			var chooser = new Intent ("android.intent.action.CHOOSER");
			chooser.PutExtra ("android.intent.extra.INTENT", target);
			chooser.PutExtra (ExtraTitle, title);
			return chooser;
		}

		public static Intent CreateChooser (Intent target, Java.Lang.ICharSequence title) => CreateChooser (target, title?.ToString ());

		public override string ToString () => $"Intent {{ act={Action} dat={Data} cmp={Component?.ClassName} }}";
	}
}
