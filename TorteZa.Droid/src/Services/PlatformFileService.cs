/*
 * Saves bytes into the public Downloads folder and opens the system file picker. On API 29 and
 * later the file goes through MediaStore: any existing entry with the same display name is
 * deleted, a new pending entry is inserted, the bytes are copied in, and the entry is then marked
 * finished. Older versions write straight into the Downloads directory. Nothing is saved when
 * IPermissionsService reports missing permissions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Android;
using Android.Content;
using Android.Content.PM;
using Android.Provider;
using Android.Widget;
using AndroidX.Core.App;
using TorteZa.Core.Services;
using Java.IO;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Environment = Android.OS.Environment;

namespace TorteZa.Droid.Services
{
    public class PlatformFileService : IPlatformFileService
    {
        public void SaveBytesToDownloadsFolder(byte[] bytes, string filename, string mimetype = null)
        {
            var _permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>();
            // Returns silently without permissions, so the caller gets no error.
            if (!_permissionsService.CheckPermissions())
            {
                return;
            }

            if ((int)Android.OS.Build.VERSION.SdkInt >= 29)
            {
                var context = Android.App.Application.Context;
                var resolver = context.ContentResolver;
                // external_primary selects the Downloads collection on the primary shared storage
                // volume.
                var collection = MediaStore.Downloads.GetContentUri("external_primary");
                var contentValues = new ContentValues();
                contentValues.Put("_display_name", filename);
                // is_pending = 1 hides the entry from other apps until it has been written and the
                // flag is cleared below.
                contentValues.Put("is_pending", 1);
                // Without a mimetype, the entry is typed as PDF.
                if (string.IsNullOrEmpty(mimetype))
                {
                    contentValues.Put("mime_type", "application/pdf");
                }
                else
                {
                    contentValues.Put("mime_type", mimetype);
                }
                
                MemoryStream sourceStream = null;
                Android.OS.ParcelFileDescriptor pfd = null;
                OutputStream fileOutputStream = null;
                Android.Net.Uri uri = null;
                try
                {
                    // Looks up an entry with the same display name, so saving under an existing
                    // name replaces that entry; only the first match is deleted.
                    var cursor = resolver.Query(collection, new string[] { "_id" }, "_display_name=?", new string[] { filename }, null);
                    if (cursor != null && cursor.Count > 0)
                    {
                        cursor.MoveToFirst();
                        uri = ContentUris.WithAppendedId(collection, cursor.GetInt(cursor.GetColumnIndex("_id")));
                        if (uri != null)
                        {
                            resolver.Delete(uri, null, null);
                        }
                        cursor.Close();
                    }

                    uri = resolver.Insert(collection, contentValues);
                    sourceStream = new MemoryStream(bytes);
                    pfd = Android.App.Application.Context.ContentResolver.OpenFileDescriptor(uri, "w");
                    fileOutputStream = new FileOutputStream(pfd.FileDescriptor);

                    // Copies in 1024-byte chunks; e.g. 2500 bytes take writes of 1024, 1024 and
                    // 452.
                    var buf = new byte[1024];
                    int len;
                    while ((len = sourceStream.Read(buf)) > 0)
                    {
                        fileOutputStream.Write(buf, 0, len);
                    }

                    // Clearing is_pending publishes the finished file.
                    contentValues.Clear();
                    contentValues.Put("is_pending", 0);
                    resolver.Update(uri, contentValues, null, null);
                    return;
                }
                catch (Java.IO.FileNotFoundException fnfe)
                {
                    // On an I/O failure the inserted entry is deleted and the exception is
                    // rethrown, so the caller sees the error.
                    if (uri != null)
                    {
                        resolver.Delete(uri, null, null);
                    }

                    throw (fnfe);
                }
                catch (Java.IO.IOException ioe)
                {
                    if (uri != null)
                    {
                        resolver.Delete(uri, null, null);
                    }

                    throw (ioe);
                }
                finally
                {
                    sourceStream.Close();
                    fileOutputStream.Close();
                    pfd.Close();
                }
            }
            else
            {
                // Before API 29 the file is written directly to the public Downloads directory,
                // and File.Create replaces any file of the same name.
                using (var stream = System.IO.File.Create(System.IO.Path.Combine(Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDownloads).AbsolutePath, filename)))
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            try
            {
                // Only the pre-API-29 path reaches this toast, because the MediaStore path returns
                // right after its update; any failure to show the toast is ignored.
                Toast.MakeText(Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity, "El documento se ha guardado en la carpeta Descargas-Downloads de tu dispositivo", ToastLength.Long).Show();
            }
            catch
            {

            }
        }

        public async Task<FileResult> PickFile(string[] allowedTypes = null)
        {
            PickOptions o;
            // A non-empty allowedTypes limits the picker to those types on Android; null or empty
            // shows all files. The picker result is null when the user cancels.
            if (allowedTypes != null && allowedTypes.Any())
            {
                var fileType = new FilePickerFileType(new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    { DevicePlatform.Android, allowedTypes },
                });

                o = new PickOptions()
                {
                    FileTypes = fileType,
                    PickerTitle = "Selecciona un archivo"
                };
            }
            else
            {
                o = new PickOptions() { PickerTitle = "Selecciona un archivo" };
            }

            return await FilePicker.PickAsync(o);
        }

    }
}
