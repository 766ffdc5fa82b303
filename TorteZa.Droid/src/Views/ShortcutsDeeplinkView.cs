using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Debug = System.Diagnostics.Debug;
using TorteZa.Core.ViewModels;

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
        DataHost = "shortcuts")]
public class ShortcutsDeeplinkView : BaseToolbarActivity<ShortcutsDeeplinkViewModel>
{
    protected override void OnCreate(Bundle savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        try
        {
            // A null Data makes ToString throw before the check below, so the catch ignores the
            // launch.
            string uri = Intent?.Data.ToString();

            //Esperamos talvotix.bancamovil.pruebas://shortcuts/Menu/Transparencia
            if (uri != null)
            {
                // The received link already carries the scheme and the shortcuts host, and the
                // view model receives it as is.
                var url = new Uri(uri);
                ViewModel.ProcessDeepLinkData(url);
            }
        }
        catch (Exception e)
        {
            //No procesamos eldeeplink (viene null, no tiene scheme, no se reconoce el deeplink, etc) y seguimos el flujo 
        }
    }
}
