/*
 * Contract for app file storage. It covers typed text-file reads and writes with an optional
 * password, existence checks, and saving documents from a stream or bytes, which returns the saved
 * path. It also deletes data by file, by private or public area, or all user data, and keeps
 * tutorial images under a key.
 */
using System.IO;

namespace TorteZa.Core.Services
{
    public interface IFileService
    {
        T ReadTextFile<T>(string filename);
        T ReadTextFile<T>(string filename, string password);
        void WriteTextFile<T>(string filename, T input);
        void WriteTextFile<T>(string filename, T input, string password);
        /// <summary>
        /// Callers that leave out the flag check the public area, because it defaults to false.
        /// </summary>
        bool Exists(string path, bool isPrivateFile = false);
        string SaveDocument(Stream stream, string filename);
        string SaveDocument(byte[] bytes, string filename);
        void DeleteFile(string filename, bool isPrivate = false);
        void DeletePrivateData();
        void DeletePublicData();
        void DeletePrivateFile(string fileKey);
        void DeletePublicFile(string fileKey);
        void DeleteAllUserData();

        /// <summary>
        /// Write tutorial data
        /// </summary>
        /// <param name="key">This will be inside Tutorial Folder</param>
        /// <returns>Complete path written</returns>
        string SaveTutorialImage(string key, string name, byte[] bytes);
        /// <summary>
        /// It takes the same key and name that SaveTutorialImage used to write the image.
        /// </summary>
        byte[] GetTutorialImage(string key, string name);
        void DeleteTutorialData();
    }
}
