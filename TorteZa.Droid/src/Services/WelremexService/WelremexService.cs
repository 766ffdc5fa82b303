/*
 * Wraps the Welremex SDK behind static members sharing one lazily created SDK instance. Session
 * token, user id and the active-defense flag are kept in static fields by SetSessionInfo and
 * pushed to the SDK at once and again on every Start, so a restarted or reset SDK gets the last
 * session back. When active defense is on, the SDK gets an auto-logout action that navigates to
 * CerrarSesionFraudeViewModel and clears session data. Each SDK call catches WelremexSdkException
 * and routes it to ManageException instead of letting it reach the caller.
 */
using System;
using System.Net.Http;
using Android.Content;
using Android.Views;
using Android.Widget;
using Com.Welremex.Welremexsdklib;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using Java.Lang;
using MvvmCross;
using MvvmCross.Navigation;
using Plugin.CurrentActivity;

namespace TorteZa.Droid.Services.WelremexService
{
    public class WelremexService : IWelremexService
    {
        /// <summary>
        /// One SDK instance and the last session values are static, shared by every
        /// WelremexService, so Start can reapply them to a new instance.
        /// </summary>
        private static WelremexSdk welremexSdk;
        /// <summary>
        /// Hold null and false until SetSessionInfo is first called, so an earlier Start configures
        /// the SDK with those values.
        /// </summary>
        static string sessionToken, nici;
        static bool activarActiveDefense;

        /// <summary>
        /// Creates the SDK on first access and after ResetService; every wrapper goes through this
        /// property.
        /// </summary>
        private static WelremexSdk InstanceSdk
        {
            get
            {
                if (null == welremexSdk)
                {
                    welremexSdk = new WelremexSdk();
                }

                return welremexSdk;
            }
        }

        /// <summary>
        /// Drops the instance so the next access creates a new one, which is not started until
        /// Start runs again.
        /// </summary>
        public static void ResetService()
        {
            welremexSdk = null;
        }

        /// <summary>
        /// Starts the SDK, sets the fixed customer id, then reapplies the stored session values; if
        /// starting throws, the later steps are skipped.
        /// </summary>
        public static void Start(Context context)
        {
            try
            {                
                InstanceSdk.Start(context);
                InstanceSdk.SetCustomerId(WelremexConstants.CUSTOMERID);
                // ConfigurarSdk catches its own SDK exceptions, so a failure there never reaches
                // this catch.
                ConfigurarSdk(sessionToken, nici, activarActiveDefense);
                
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        public static void Stop()
        {
            try
            {
                InstanceSdk.Stop();
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        public void SetPosition(string position)
        {            
            try
            {              
                InstanceSdk.SetPosition(position);
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Stores the values before configuring, so a later Start applies the same session to a new
        /// SDK instance.
        /// </summary>
        public void SetSessionInfo(string sessionToken, string nici, bool activarActiveDefense)
        {
            WelremexService.sessionToken = sessionToken;
            WelremexService.nici = nici;
            WelremexService.activarActiveDefense = activarActiveDefense;

            ConfigurarSdk(sessionToken, nici, activarActiveDefense);
        }

        public void ClearSessionInfo()
        {
            // Uses the field directly, so it does not create an SDK when none exists; the stored
            // static session values are kept.
            welremexSdk?.ClearSessionData();
        }

        /// <summary>
        /// Auto-logout callback handed to the SDK when active defense is on; the return value
        /// reports whether the logout steps ran without throwing.
        /// </summary>
        private class PlatformLogoutAction: Java.Lang.Object, IAutoLogoutAction
        {
            public bool Logout()
            {
                try
                {
                    // Navigates before clearing, so if navigation throws, session data is not
                    // cleared and false is returned.
                    Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<CerrarSesionFraudeViewModel, CerrarSesionFraudeViewModelArgs>(new CerrarSesionFraudeViewModelArgs() { SesionCerradaWelremex = true });
                    welremexSdk?.ClearSessionData();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        private static void ConfigurarSdk(string sessionToken, string nici, bool activarActiveDefense)
        {
            try
            {                
                InstanceSdk.SetSessionId(sessionToken);
                InstanceSdk.SetUserId(nici);                
                // Clearing the action first means turning active defense off removes any action
                // set by an earlier call.
                InstanceSdk.SetAutoLogoutAction(null);

                if (activarActiveDefense)
                {
                    InstanceSdk.SetAutoLogoutAction(new PlatformLogoutAction());
                }                                                
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Forwards a touch event to the shared SDK; creates the SDK if no instance exists yet.
        /// </summary>
        static public void RecordTouchEvent(MotionEvent ev)
        {
            try
            {
                InstanceSdk.RecordTouchEvent(ev);
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        static public void RegisterUsernameField(TextView userNameField)
        {
            try
            {
                InstanceSdk.RegisterUsernameField(userNameField);
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        static public void RegisterPasswordField(TextView passwordField)
        {
            try
            {
                InstanceSdk.RegisterPasswordField(passwordField);
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        public static void RegisterTextField(TextView textView, string key)
        {
            try
            {
                InstanceSdk.RegisterTextField(textView, key);
            }
            catch (WelremexSdkException ex)
            {
                ManageException(ex);
            }
        }

        /// <summary>
        /// Single handler for every WelremexSdkException caught in this class.
        /// </summary>
        private static void ManageException(WelremexSdkException ex)
        {
        }

        
    }
}
