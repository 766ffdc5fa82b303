/*
 * Every path is mapped through FullPath. Reads check for the file first and report absence as a
 * failed TryResult or false. Writes go through PrepareWrite so the parent folder exists. Overloads
 * without a token forward with CancellationToken.None. The stream-based variants open the file,
 * pass the stream to the caller's function and dispose it once that function's task completes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Plugin.File
{
    /// <summary>
    /// File store over System.IO: with appendDefaultPath, a path is taken under the base path;
    /// writing creates the file's folder; reading a file that is not there fails.
    /// </summary>
    public class MvxIoFileStoreBase : IMvxFileStore, IMvxFileStoreAsync
    {
        private readonly bool _appendDefaultPath;
        private readonly string _basePath;

        public MvxIoFileStoreBase(bool appendDefaultPath, string basePath)
        {
            _appendDefaultPath = appendDefaultPath;
            _basePath = basePath;
        }

        /// <summary>
        /// Example: base "/data/store" and path "a/b.txt" give "/data/store/a/b.txt"; an absolute
        /// path replaces the base, because Path.Combine keeps a rooted second part.
        /// </summary>
        protected string FullPath(string path) => _appendDefaultPath ? Path.Combine(_basePath, path) : path;

        public Task<TryResult<string>> TryReadTextFileAsync(string path) => TryReadTextFileAsync(path, CancellationToken.None);

        public async Task<TryResult<string>> TryReadTextFileAsync(string path, CancellationToken cancellationToken)
        {
            var fullPath = FullPath(path);
            // The existence check turns a missing file into a failed result; a file removed
            // between the check and the read still throws.
            if (!System.IO.File.Exists(fullPath))
                return TryResult<string>.Fail();
            return TryResult<string>.Succeed(await System.IO.File.ReadAllTextAsync(fullPath, cancellationToken));
        }

        public Task<TryResult<byte[]>> TryReadBinaryFileAsync(string path) => TryReadBinaryFileAsync(path, CancellationToken.None);

        public async Task<TryResult<byte[]>> TryReadBinaryFileAsync(string path, CancellationToken cancellationToken)
        {
            var fullPath = FullPath(path);
            if (!System.IO.File.Exists(fullPath))
                return TryResult<byte[]>.Fail();
            return TryResult<byte[]>.Succeed(await System.IO.File.ReadAllBytesAsync(fullPath, cancellationToken));
        }

        public Task<bool> TryReadBinaryFileAsync(string path, Func<Stream, Task<bool>> readMethod) =>
            TryReadBinaryFileAsync(path, (stream, _) => readMethod(stream), CancellationToken.None);

        public async Task<bool> TryReadBinaryFileAsync(string path, Func<Stream, CancellationToken, Task<bool>> readMethod, CancellationToken cancellationToken)
        {
            var fullPath = FullPath(path);
            if (!System.IO.File.Exists(fullPath))
                return false;
            // The stream stays open until readMethod's task completes, so the reader must finish
            // with it before then.
            using var stream = System.IO.File.OpenRead(fullPath);
            return await readMethod(stream, cancellationToken);
        }

        public Task WriteFileAsync(string path, string contents) => WriteFileAsync(path, contents, CancellationToken.None);

        public Task WriteFileAsync(string path, string contents, CancellationToken cancellationToken) =>
            System.IO.File.WriteAllTextAsync(PrepareWrite(path), contents, cancellationToken);

        public Task WriteFileAsync(string path, IEnumerable<byte> contents) => WriteFileAsync(path, contents, CancellationToken.None);

        public Task WriteFileAsync(string path, IEnumerable<byte> contents, CancellationToken cancellationToken) =>
            System.IO.File.WriteAllBytesAsync(PrepareWrite(path), contents.ToArray(), cancellationToken);

        public Task WriteFileAsync(string path, Func<Stream, Task> writeMethod) =>
            WriteFileAsync(path, (stream, _) => writeMethod(stream), CancellationToken.None);

        public async Task WriteFileAsync(string path, Func<Stream, CancellationToken, Task> writeMethod, CancellationToken cancellationToken)
        {
            // File.Create truncates an existing file; the stream is disposed after writeMethod's
            // task completes.
            using var stream = System.IO.File.Create(PrepareWrite(path));
            await writeMethod(stream, cancellationToken);
        }

        private string PrepareWrite(string path)
        {
            var fullPath = FullPath(path);
            var folder = Path.GetDirectoryName(fullPath);
            // A bare name such as "a.txt" with no base yields an empty folder, so nothing is
            // created and the file goes to the current directory.
            if (!string.IsNullOrEmpty(folder))
                Directory.CreateDirectory(folder);
            return fullPath;
        }
    }
}
