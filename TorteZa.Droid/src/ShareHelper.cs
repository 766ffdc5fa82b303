using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;

namespace TorteZa.Droid
{
    /// <summary>
    /// Shares files and screen contents with other apps through the app's FileProvider
    /// ("&lt;package&gt;.fileprovider", as PdfService uses), and copies files to Downloads.
    /// </summary>
    public static class ShareHelper
    {
        public static void SharePdfDocument(Context context, string filepath)
        {
            ShareFile(context, filepath, "application/pdf");
        }

        /// <summary>
        /// Draws the view into a PNG named after name in the cache folder and shares it.
        /// </summary>
        public static void ShareViewContentBitmap(Context context, View view, string name)
        {
            var bitmap = Bitmap.CreateBitmap(view.Width, view.Height, Bitmap.Config.Argb8888);
            var canvas = new Canvas(bitmap);
            view.Draw(canvas);

            var filepath = System.IO.Path.Combine(context.CacheDir.AbsolutePath, name + ".png");
            using (var stream = System.IO.File.Create(filepath))
            {
                bitmap.Compress(Bitmap.CompressFormat.Png, 100, stream);
            }

            ShareFile(context, filepath, "image/png");
        }

        /// <summary>
        /// Copies the file to the public Downloads folder under its own name, overwriting any file
        /// of that name, and tells the user where it is.
        /// </summary>
        public static void SaveFileToDownloadsFolder(Context context, string filepath, string mimeType)
        {
            var downloads = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).AbsolutePath;
            Directory.CreateDirectory(downloads);
            System.IO.File.Copy(filepath, System.IO.Path.Combine(downloads, System.IO.Path.GetFileName(filepath)), true);

            Toast.MakeText(context, "El documento se ha guardado en la carpeta Descargas-Downloads de tu dispositivo", ToastLength.Long).Show();
        }

        private static void ShareFile(Context context, string filepath, string mimeType)
        {
            var uri = FileProvider.GetUriForFile(context, context.PackageName + ".fileprovider", new Java.IO.File(filepath));

            var intent = new Intent(Intent.ActionSend);
            intent.SetType(mimeType);
            intent.PutExtra(Intent.ExtraStream, uri);
            intent.AddFlags(ActivityFlags.GrantReadUriPermission);

            context.StartActivity(Intent.CreateChooser(intent, (string)null));
        }
    }
}
