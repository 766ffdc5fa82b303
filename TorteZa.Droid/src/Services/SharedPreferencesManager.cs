using Android.Content;
using AndroidX.Security.Crypto;


namespace TorteZa.Droid.Services
{
    public class SharedPreferencesManager : ISharedPreferencesManager
    {
        /// <summary>
        /// Changing the alias, or the file name below, makes previously stored values unreadable.
        /// </summary>
        private const string MASTERKEY_ALIAS = "ZALSAZOKeySPAlias";

        /// <summary>
        /// Every call rebuilds the key and opens the same file. Preference names use deterministic
        /// AES-SIV so lookups by name still work, and values use AES-GCM.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(Context context)
        {
            // Se utiliza el Jetpack Security API para crear o recuperar la clave maestra almacenada en el keystore
            var mkey = new global::AndroidX.Security.Crypto.MasterKey
                .Builder(context, MASTERKEY_ALIAS)
                .SetKeyScheme(global::AndroidX.Security.Crypto.MasterKey.KeyScheme.Aes256Gcm)
                .Build();

            // Se utiliza la clave maestra para crear el encriptado de las Shared Preferences
            return EncryptedSharedPreferences.Create(
                        context,
                        fileName: "zalsazo_sp_secrets",
                        masterKey: mkey,
                        prefKeyEncryptionScheme: EncryptedSharedPreferences.PrefKeyEncryptionScheme.Aes256Siv,
                        prefValueEncryptionScheme: EncryptedSharedPreferences.PrefValueEncryptionScheme.Aes256Gcm
                    );
        }
    }
}
