/*
 * Asynchronous file store contract keyed by path. Reads return text or bytes wrapped in TryResult,
 * and writes take text, bytes or a delegate that writes to a stream. Every read and write shape
 * also has an overload that takes a CancellationToken.
 */
namespace TorteZa.Plugin.File;

public interface IMvxFileStoreAsync
{
    Task<TryResult<string>> TryReadTextFileAsync(string path);

    Task<TryResult<string>> TryReadTextFileAsync(string path, CancellationToken cancellationToken);

    Task<TryResult<byte[]>> TryReadBinaryFileAsync(string path);

    Task<TryResult<byte[]>> TryReadBinaryFileAsync(string path, CancellationToken cancellationToken);

    /// <summary>
    /// In the streaming read, the caller's delegate receives a Stream, and the call returns a bool
    /// rather than a TryResult.
    /// </summary>
    Task<bool> TryReadBinaryFileAsync(string path, Func<Stream, Task<bool>> readMethod);

    Task<bool> TryReadBinaryFileAsync(string path, Func<Stream, CancellationToken, Task<bool>> readMethod, CancellationToken cancellationToken);

    Task WriteFileAsync(string path, string contents);

    Task WriteFileAsync(string path, string contents, CancellationToken cancellationToken);

    Task WriteFileAsync(string path, IEnumerable<byte> contents);

    Task WriteFileAsync(string path, IEnumerable<byte> contents, CancellationToken cancellationToken);

    Task WriteFileAsync(string path, Func<Stream, Task> writeMethod);

    Task WriteFileAsync(string path, Func<Stream, CancellationToken, Task> writeMethod, CancellationToken cancellationToken);
}
