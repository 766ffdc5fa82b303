using System;
using Android.App;
using Android.Content.PM;
using Android.Nfc;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Com.Eltevan.Android.Commons.Models;
using Com.Eltevan.Android.Commons.Utils;
using Com.Eltevan.Android.Inapp;
using Com.Eltevan.Android.Inapp.Models;
using Com.Eltevan.Android.Push.Models;
using TorteZa.Core.ViewModels;
using Debug = System.Diagnostics.Debug;

namespace TorteZa.Droid.Views;

[Activity(
        Exported = true, //Ahora el deeplink viene de una notificacion para no ponerla como falsa tenemos que marcarla como exportable
        ScreenOrientation = ScreenOrientation.Portrait,
        LaunchMode = LaunchMode.SingleTask,
        NoHistory = true // no guardar en el acticvity en el back stack
    )]
[IntentFilter(new[] { Android.Content.Intent.ActionView },
        Categories = new[] { Android.Content.Intent.CategoryDefault
        },
        DataScheme = "talvotix.bancamovil.prod",
        DataHost = "notification")]
public class NotificationsDeeplinkView : BaseToolbarActivity<NotificationsDeeplinkViewModel>
{
    // Builds a deep link from an in-app message or a push and hands it to the view model. Any
    // missing or unreadable data falls back to the home summary link.
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.view_splash_start);

        try
        {
            string appUri = string.Empty;
            string push_data = string.Empty;

            //Este caso es cuando haces click sobre el aviso en la bandeja de notificaciones
            if (Intent.HasExtra(InApp.ExtraInapp))
            {
                // Only the action's App value is used; inAppPush is built but not read.
                var inAppPush = new InApp((string?)Intent?.Extras?.Get(InApp.ExtraInapp));
                var inAppAction = new InAppAction((Java.Lang.Object?)(string?)Intent?.Extras?.Get("StatisticInAppService.EXTRA_ACTION"));
                var inActionapp = inAppAction.App;

                appUri = inActionapp;
            }
            else
            {
                //Este caso es cuando hacemos click sobre el aviso pero tenemos la app en 1er plano
                var push = new Push((string?)Intent?.Extras?.Get(CorePush.ExtraPush));
                appUri = push.Action?.App;
                push_data = push.Data;
            }

            if (!string.IsNullOrEmpty(appUri))
            {
                // The push payload is only sent with a link that came from the push itself.
                ViewModel.ProcessDeepLinkData(new Uri(appUri), push_data);
            }
            else
            {
                // The fallback link uses the scheme for the running build, so it does not depend
                // on the notification content.
                Uri deeplinkSkeleton = new Uri(AppUriScheme + "://notification/homeresumen?params=");
                ViewModel.ProcessDeepLinkData(deeplinkSkeleton);
            }

        }
        catch (Exception ex)
        {
            Uri deeplinkSkeleton = new Uri(AppUriScheme + "://notification/homeresumen?params=");
            ViewModel.ProcessDeepLinkData(deeplinkSkeleton);
            //No procesamos eldeeplink (viene null, no tiene scheme, no se reconoce el deeplink, etc) y seguimos el flujo 
        }
    }

    public string AppUriScheme
    {
        get
        {
            // Only this package name uses the production scheme; every other build uses the test
            // scheme.
            if (Android.App.Application.Context.PackageName == "es.talvotix.torteza")
            {
                return "talvotix.bancamovil.prod";
            }

            return "talvotix.bancamovil.pruebas";
        }
    }
}
