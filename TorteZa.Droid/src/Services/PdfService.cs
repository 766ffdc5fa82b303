/*
 * Opens a PDF file in another app. OpenPdfFile turns the file path into a content URI through the
 * app's FileProvider and builds a view intent that grants read access. The intent is started only
 * when CanDisplayPdf finds an activity to handle it; otherwise, or if starting fails, a toast says
 * no PDF app is available. Errors before the intent is built, such as a missing file, are caught
 * and dropped.
 */
using System;
using System.IO;
using Android;
using Android.Content;
using Android.Net;
using Android.Widget;
using AndroidX.Core.Content;
using TorteZa.Core.Services;
using Java.IO;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Permission = Android.Content.PM.Permission;
using Uri = Android.Net.Uri;

namespace TorteZa.Droid.Services
{
    public class PdfService : IPdfService
    {
        public static readonly String MIME_TYPE_PDF = System.Net.Mime.MediaTypeNames.Application.Pdf;       
        private static String APPLICATION_ID;

        public void OpenPdfFile(string filePath)
        {
            var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

            // The FileProvider authority is the package name plus ".fileprovider", e.g.
            // com.example.app.fileprovider. It must match a provider declared in the manifest
            // whose paths cover the file, or GetUriForFile throws.
            APPLICATION_ID = activity.ApplicationContext.PackageName;

            try
            {
                var file = System.IO.File.ReadAllBytes(filePath);
                var javaFile = new Java.IO.File(filePath);
                var photoUri = FileProvider.GetUriForFile(
                        activity,
                        APPLICATION_ID + ".fileprovider",
                        javaFile);

                var intent = new Intent(Intent.ActionView);
                intent.SetDataAndType(photoUri, "application/pdf");
                // GrantReadUriPermission lets the receiving app read the content URI without
                // holding a storage permission.
                intent.SetFlags(ActivityFlags.ClearWhenTaskReset | ActivityFlags.NewTask | ActivityFlags.GrantReadUriPermission);

                try
                {
                    if (CanDisplayPdf(activity, intent))
                    {
                        activity.StartActivity(intent);
                    }
                    else
                    {
                        ShowNoPdfAppAvailableToast(activity);
                    }                   
                }
                catch (Exception)
                {
                    ShowNoPdfAppAvailableToast(activity);
                }
            }
            catch (Exception e)
            {
                var exe = e.Message;
            }
        }

        private void ShowNoPdfAppAvailableToast(Context context)
        {
            // Obtener el mensaje del recurso de cadena
            string noPdfAppMessage = context.GetString(Resource.String.pdf_no_app_available_android);

            // Mostrar el Toast con el mensaje
            Toast.MakeText(context, noPdfAppMessage, ToastLength.Short).Show();
        }

        // Método para verificar si se puede mostrar un PDF en Android
        public bool CanDisplayPdf(Context context, Intent testIntent)
        {
            var packageManager = context.PackageManager;
            // MatchDefaultOnly counts only activities that accept implicit intents in the default
            // category, which is what StartActivity resolves against.
            var list = packageManager.QueryIntentActivities(testIntent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);

            return list.Count > 0;
        }
    }
}
