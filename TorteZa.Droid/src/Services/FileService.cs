/*
 * Each folder property creates its directory every time it is read, so any method can write
 * without checking first. Reading a missing file returns the type's default or null instead of
 * throwing. The password overloads pass JSON through IEncryptionService. A flag on Exists and
 * DeleteFile picks the private or public folder. DeleteAllUserData clears all four areas.
 */
using System.IO;
using Microsoft.Maui.Storage;
using Newtonsoft.Json;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Files of the app under its data folder: public files as JSON, private files as JSON encrypted
    /// with the given password, documents in their own folder and tutorial images per key.
    /// </summary>
    public class FileService : IFileService
    {
        /// <summary>
        /// Used only by the password overloads; a private file must be read with the same password
        /// it was written with.
        /// </summary>
        private readonly IEncryptionService _encryptionService;

        public FileService(IEncryptionService encryptionService)
        {
            _encryptionService = encryptionService;
        }

        private static string PublicFolder => Folder("public");
        private static string PrivateFolder => Folder("private");
        private static string DocumentsFolder => Folder("documents");
        private static string TutorialFolder => Folder("Tutorial");

        private static string Folder(string name)
        {
            // The folder sits under MAUI's app data directory.
            var folder = Path.Combine(FileSystem.AppDataDirectory, name);
            // CreateDirectory does nothing when the folder already exists, so this is safe to
            // repeat on every access.
            Directory.CreateDirectory(folder);
            return folder;
        }

        public T ReadTextFile<T>(string filename)
        {
            var path = Path.Combine(PublicFolder, filename);
            // A file never written reads as the type's default.
            if (!File.Exists(path))
                return default;
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        public T ReadTextFile<T>(string filename, string password)
        {
            var path = Path.Combine(PrivateFolder, filename);
            if (!File.Exists(path))
                return default;
            // This mirrors the write order: the file holds encrypted JSON, so it is decrypted
            // first and then parsed.
            return JsonConvert.DeserializeObject<T>(_encryptionService.Decrypt(File.ReadAllText(path), password));
        }

        public void WriteTextFile<T>(string filename, T input)
        {
            // Replaces any existing file of the same name.
            File.WriteAllText(Path.Combine(PublicFolder, filename), JsonConvert.SerializeObject(input));
        }

        public void WriteTextFile<T>(string filename, T input, string password)
        {
            // The object is serialised first and then encrypted with the password.
            File.WriteAllText(Path.Combine(PrivateFolder, filename), _encryptionService.Encrypt(JsonConvert.SerializeObject(input), password));
        }

        public bool Exists(string path, bool isPrivateFile = false)
        {
            // The path is taken relative to the chosen folder.
            return File.Exists(Path.Combine(isPrivateFile ? PrivateFolder : PublicFolder, path));
        }

        public string SaveDocument(Stream stream, string filename)
        {
            var path = Path.Combine(DocumentsFolder, filename);
            // File.Create truncates an existing file, and the stream is copied from its current
            // position.
            using (var file = File.Create(path))
            {
                stream.CopyTo(file);
            }
            // The full path is returned so callers can open the saved document.
            return path;
        }

        public string SaveDocument(byte[] bytes, string filename)
        {
            var path = Path.Combine(DocumentsFolder, filename);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        public void DeleteFile(string filename, bool isPrivate = false)
        {
            // File.Delete does not throw for a missing file, and the folder property has just
            // created the folder.
            File.Delete(Path.Combine(isPrivate ? PrivateFolder : PublicFolder, filename));
        }

        /// <summary>
        /// Deletes the private files one by one, so a file that another thread (a cache write)
        /// saves meanwhile stays instead of failing the deletion of the folder.
        /// </summary>
        public void DeletePrivateData()
        {
            // Subfolders and the private folder itself remain; only files are removed.
            foreach (var file in Directory.GetFiles(PrivateFolder, "*", SearchOption.AllDirectories))
                File.Delete(file);
        }

        public void DeletePublicData()
        {
            // Removes the folder and all its contents; the next access recreates it through
            // Folder.
            Directory.Delete(PublicFolder, true);
        }

        public void DeletePrivateFile(string fileKey)
        {
            DeleteFile(fileKey, true);
        }

        public void DeletePublicFile(string fileKey)
        {
            DeleteFile(fileKey, false);
        }

        public void DeleteAllUserData()
        {
            DeletePrivateData();
            DeletePublicData();
            // The property first creates the folder, so the delete always finds it.
            Directory.Delete(DocumentsFolder, true);
            DeleteTutorialData();
        }

        public string SaveTutorialImage(string key, string name, byte[] bytes)
        {
            var folder = Path.Combine(TutorialFolder, key);
            Directory.CreateDirectory(folder);
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        public byte[] GetTutorialImage(string key, string name)
        {
            var path = Path.Combine(TutorialFolder, key, name);
            // Returns null, not an empty array, when the image was never saved.
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        public void DeleteTutorialData()
        {
            // Removes the images of every key at once.
            Directory.Delete(TutorialFolder, true);
        }
    }
}
