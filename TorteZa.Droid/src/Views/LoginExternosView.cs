/*
 * Handles an external login opened from a verified https deep link. It reads a url query parameter
 * into the view model and, when the view model asks, unlocks a stored password with a fingerprint.
 * The fingerprint objects are prepared once in OnCreate, and the view model's three events are
 * subscribed only between OnResume and OnPause. ViewModel_MostrarHuellaRequested checks the
 * permission and device lock, initialises the cipher for decryption with the saved IV, and shows
 * FingerPrintDialogFragment; OnAuthenticated then decrypts the Base64 value saved under the user
 * name. The password goes to IniciarVerificacionWeb, whose IniciarVerificadorWeb event loads a URL
 * in a WebView that finishes authentication on reaching RedirectUri.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Security.Keystore;
using Android.Views;
using Android.Webkit;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Core.Hardware.Fingerprint;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Services;
using Java.Security;
using Javax.Crypto;
using Javax.Crypto.Spec;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using System.Threading.Tasks;
using Android.Widget;
using Android.Content.Res;
using Android.Util;
using System.Text;



namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Exported, with an auto-verified intent filter, so matching https links with the declared
    /// host and path prefix open this activity directly.
    /// </summary>
    [Activity(
        LaunchMode = LaunchMode.SingleTask,
        Exported = true,
        ScreenOrientation = ScreenOrientation.Portrait,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, DataHost = "online.bank.example", DataScheme = "https", DataPathPrefix = "/omnicanalidad/canales/bancamovil/apigateway/v1/Biometria", AutoVerify = true)]
    public class LoginExternosView : BaseToolbarActivity<LoginExternosViewModel>, FingerPrintDialogFragment.ICallback
    {
        private KeyguardManager mKeyguardManager;
        private FingerprintModule fingerprintModule;
        private KeyStore mKeyStore;
        private KeyGenerator mKeyGenerator;
        private Cipher mCipher;
        private FingerPrintDialogFragment fingerPrintDialog;
        // Serves both as the keystore alias and as the shared-preferences key of the encrypted
        // password. It is set from RememberUser.UserName before each fingerprint prompt.
        private string keyName;
        private readonly string[] FingerprintPermissions = new string[] { Android.Manifest.Permission.UseFingerprint };
        private readonly int FINGERPRINT_PERMISSION_REQUEST_CODE = 1024;
        // Obtained anew from this activity on every access rather than cached.
        private FingerprintManagerCompat mFingerprintManager => FingerprintManagerCompat.From(this);
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_login_externos);
            // The deep-link URL is copied into the view model before the fingerprint objects are
            // prepared.
            ProcesarDatosDeeplink();
            InitFingerPrintValues();
        }

        private void ProcesarDatosDeeplink()
        {
            // Acts only when the activity was started with data. A missing or empty url parameter,
            // or a failure reading it, leaves RequestUrl unchanged.
            if (!string.IsNullOrEmpty(Intent?.DataString))
            {
                try
                {
                    var requestUrlRecuperado = Intent.Data.GetQueryParameter("url");
                    if (!string.IsNullOrEmpty(requestUrlRecuperado))
                    {
                        ViewModel.RequestUrl = requestUrlRecuperado;
                    }
                }
                catch (Exception ex)
                {
                    var msg = ex.Message;
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Subscribed on resume and removed on pause, so events raised while paused do not
            // reach this activity and repeated resumes do not add duplicate handlers.
            ViewModel.MostrarHuellaRequested += ViewModel_MostrarHuellaRequested;
            ViewModel.CerrarAppRequested += ViewModel_CerrarAppRequested;
            ViewModel.IniciarVerificadorWeb += ViewModel_IniciarVerificadorWeb;
        }
        protected override void OnPause()
        {
            ViewModel.MostrarHuellaRequested -= ViewModel_MostrarHuellaRequested;
            ViewModel.CerrarAppRequested -= ViewModel_CerrarAppRequested;
            ViewModel.IniciarVerificadorWeb -= ViewModel_IniciarVerificadorWeb;
            base.OnPause();
        }
        private void ViewModel_MostrarHuellaRequested(object sender, EventArgs e)
        {
            // Must be set before InitCipher and OnAuthenticated, which both read keyName.
            keyName = TorteZa.Core.App.RememberUser.UserName;

            // Without the permission, the request is sent and the error is reported at once; the
            // prompt does not wait for the user's answer.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.UseFingerprint) != Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, FingerprintPermissions, FINGERPRINT_PERMISSION_REQUEST_CODE);
                ViewModel.MostrarErrorAccesoBiometrico();
            }
            else if (DeviceHasRequiredScreenlockConfiguration())
            {
                fingerPrintDialog = new FingerPrintDialogFragment(mFingerprintManager, this);
                // CreateKey only loads the keystore and generates no key, so InitCipher succeeds
                // only if a key already exists under keyName.
                CreateKey();
                if (InitCipher())
                {
                    // Wraps the cipher, already in decrypt mode, in the CryptoObject so the
                    // fingerprint authentication authorises its use.
                    fingerPrintDialog.SetCryptoObject(new FingerprintManagerCompat.CryptoObject(mCipher));
                    fingerPrintDialog.SetStage(FingerPrintDialogFragment.Stage.Fingerprint);
                    fingerPrintDialog.Show(SupportFragmentManager, "DIALOG_FRAGMENT_TAG");
                }
                else
                {
                    ViewModel.MostrarErrorAccesoBiometrico();
                }
            }
            else
            {
                ViewModel.MostrarErrorAccesoBiometrico();
            }
        }
        private void ViewModel_CerrarAppRequested(object sender, EventArgs e)
        {
            // Closes this activity and every activity below it in the same task.
            FinishAffinity();
        }

        public void OnAuthenticated()
        {
            try
            {
                fingerPrintDialog?.Dismiss();
                // The value saved under keyName is Base64 ciphertext. It is decrypted with the
                // cipher that the fingerprint just authorised.
                byte[] enc = Base64.Decode(Mvx.IoCProvider.Resolve<ISharedPreferencesManager>().GetSharedPreferences(this).GetString(keyName, null), Base64Flags.Default);
                byte[] passwordDes = mCipher.DoFinal(enc);
                string origPassword = Encoding.UTF8.GetString(passwordDes);

                // An empty decrypted string is reported as the same biometric error as a failed
                // prompt.
                if (!string.IsNullOrEmpty(origPassword))
                {
                    ViewModel.IniciarVerificacionWeb(origPassword);
                }
                else
                {
                    ViewModel.MostrarErrorAccesoBiometrico();
                }
            }
            catch (UserNotAuthenticatedException ex)
            {
                // Every failure shows a toast and calls OnError. The key and block-size cases add
                // advice to set up the fingerprint again, and the catch order runs from the most
                // specific type to System.Exception.
                Toast.MakeText(this, "No se ha podido finalizar el acceso con tu huella. Por favor, vuelve a configurar el sistema de huella o deshabilita esta opción.", ToastLength.Long).Show();
                OnError();
            }
            catch (Javax.Crypto.IllegalBlockSizeException enc)
            {
                Toast.MakeText(this, "No se ha podido finalizar el acceso con tu huella. Por favor, vuelve a configurar el sistema de huella o deshabilita esta opción.", ToastLength.Long).Show();
                OnError();
            }
            catch (Java.Lang.Exception ex)
            {
                Toast.MakeText(this, "No se ha podido finalizar el acceso con tu huella.", ToastLength.Long).Show();
                OnError();
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, "No se ha podido finalizar el acceso con tu huella.", ToastLength.Long).Show();
                OnError();
            }
        }
        public void OnDismissed()
        {
        }
        public void OnError()
        {
        }

        // --------------
        // FINGERPRINT
        // --------------
        private bool DeviceHasRequiredScreenlockConfiguration()
        {
            //Comprobación de que el dispositivo tiene seteado su lock screen
            if (!mKeyguardManager.IsKeyguardSecure)
            {
                // Each failed check shows its own toast and returns false, and the caller then
                // also reports the biometric error.
                Toast.MakeText(this, "No se ha detectado un bloqueo de dispositivo\nPor favor, revise su configuración en ajustes del dispositivo", ToastLength.Long).Show();
                return false;
            }

            //Comprobación de que el dispositivo tiene registrado un huella dactilar
            if (!mFingerprintManager.HasEnrolledFingerprints)
            {
                Toast.MakeText(this, "Para utilizar esta funcionalidad debe ir a: 'Ajustes' -> 'Seguridad'y registrar al menos una huella", ToastLength.Long).Show();
                return false;
            }
            return true;
        }
        private void InitFingerPrintValues()
        {
            //Cargando parametros de acceso a Huella
            if (SecureStorageService.CurrentAndroidVersionSupportFingerprintAuth())
            {
                // Runs only on supported Android versions; otherwise these fields remain null.
                fingerprintModule = new FingerprintModule(this);
                mKeyguardManager = fingerprintModule.ProvidesKeyguardManager(this);
                mKeyStore = fingerprintModule.ProvidesKeystore();
                mKeyGenerator = fingerprintModule.ProvidesKeyGenerator();
                mCipher = fingerprintModule.ProvidesCipher(mKeyStore);
            }
        }
        public void CreateKey()
        {
            // Load(null) opens the keystore without a stream or password.
            mKeyStore.Load(null);
        }
        private bool InitCipher()
        {
            try
            {
                //Inicializar el Cipher con el IV de encriptación nuestro para poder desencriptar el Key de password con la huella (en realidad con la key del Keystore)
                mKeyStore.Load(null);
                // The IV saved under "encryption_iv" is needed to decrypt. If it is missing, the
                // method returns false and the caller shows the error instead of the dialog.
                string ivAsString = Mvx.IoCProvider.Resolve<ISharedPreferencesManager>().GetSharedPreferences(this).GetString("encryption_iv", null);
                if (ivAsString == null)
                {
                    return false;
                }
                IvParameterSpec Ivspec = new IvParameterSpec(Base64.Decode(ivAsString, Base64Flags.Default));
                IKey key = mKeyStore.GetKey(keyName, null);

                // Puts the shared mCipher into decrypt mode with the key stored under keyName and
                // the saved IV.
                mCipher.Init(CipherMode.DecryptMode, key, Ivspec);
                return true;
            }
            catch
            {
                // Any failure while loading the key or initialising the cipher returns false
                // instead of propagating.
                return false;
            }
        }
        private void ViewModel_IniciarVerificadorWeb(object sender, string url)
        {
            // JavaScript and DOM storage are enabled for the page. The WebView is never added to
            // the layout; it only loads the URL while the client watches the navigation.
            var webView = new WebView(this)
            {
                Settings =
                {
                    DomStorageEnabled = true,
                    JavaScriptEnabled = true,
                }
            };


            // RedirectUri and the FinalizarAutenticacion delegate are captured when the WebView is
            // created.
            webView.SetWebViewClient(new LoginExternosWebViewClient(ViewModel.RedirectUri, ViewModel.FinalizarAutenticacion));

            webView.LoadUrl(url);
        }

        private class LoginExternosWebViewClient : WebViewClient
        {
            private readonly string _redirectUri;
            private readonly Func<Task> _authCallback;

            public LoginExternosWebViewClient(string redirectUri, Func<Task> authCallback)
            {
                _redirectUri = redirectUri;
                _authCallback = authCallback;
            }

            public override void OnPageStarted(WebView view, string url, Bitmap favicon)
            {
                base.OnPageStarted(view, url, favicon);
            }

            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);

                // Each finished page whose URL starts with _redirectUri invokes the callback once,
                // and the returned Task is not awaited.
                if (url.StartsWith(_redirectUri))
                {
                    _authCallback.Invoke();
                }
            }
        }
    }
}
