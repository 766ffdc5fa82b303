// Stand-in for Android.Provider.Settings (Mono.Android): the device settings of the stand-in phone:
// developer options off, and an Android id of the app folder's install.
using Android.Content;
using Android.Runtime;

namespace Android.Provider
{
	[Register ("android/provider/Settings", DoNotGenerateAcw = true)]
	public sealed class Settings : Java.Lang.Object
	{
		public const string ActionSettings = "android.settings.SETTINGS";
		public const string ActionApplicationDetailsSettings = "android.settings.APPLICATION_DETAILS_SETTINGS";
		public const string ActionLocationSourceSettings = "android.settings.LOCATION_SOURCE_SETTINGS";
		public const string ActionAppNotificationSettings = "android.settings.APP_NOTIFICATION_SETTINGS";
		public const string ExtraAppPackage = "android.provider.extra.APP_PACKAGE";

		[Register ("android/provider/Settings$Secure", DoNotGenerateAcw = true)]
		public sealed class Secure : Java.Lang.Object
		{
			public const string AndroidId = "android_id";
			public const string DevelopmentSettingsEnabled = "development_settings_enabled";
			public const string AdbEnabled = "adb_enabled";

			/// <summary>
			/// The resolver is ignored and any name but android_id gives null, where Android reads
			/// the setting from the device.
			/// </summary>
			public static string GetString (ContentResolver resolver, string name) => name == AndroidId ? DeviceId () : null;

			public static int GetInt (ContentResolver resolver, string name, int def) => name == DevelopmentSettingsEnabled || name == AdbEnabled ? 0 : def;

			/// <summary>
			/// Any other name gives 0 here, where Android throws SettingNotFoundException for a
			/// setting it does not find.
			/// </summary>
			public static int GetInt (ContentResolver resolver, string name) => GetInt (resolver, name, 0);

			static string DeviceId ()
			{
				var prefs = Android.App.Application.Context.GetSharedPreferences ("android_settings", FileCreationMode.Private);
				var id = prefs.GetString (AndroidId, null);
				if (id == null) {
					id = Guid.NewGuid ().ToString ("N").Substring (0, 16);
					prefs.Edit ().PutString (AndroidId, id).Commit ();
				}
				return id;
			}
		}

		[Register ("android/provider/Settings$Global", DoNotGenerateAcw = true)]
		public sealed class Global : Java.Lang.Object
		{
			public const string DevelopmentSettingsEnabled = "development_settings_enabled";
			public const string AdbEnabled = "adb_enabled";

			public static int GetInt (ContentResolver resolver, string name, int def) => name == DevelopmentSettingsEnabled || name == AdbEnabled ? 0 : def;
		}
	}
}
