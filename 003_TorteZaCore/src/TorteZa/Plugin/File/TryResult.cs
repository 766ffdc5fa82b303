namespace TorteZa.Plugin.File
{
    /// <summary>
    /// The outcome of trying to read a file, as IMvxFileStoreAsync hands it back.
    /// </summary>
    public class TryResult<T>
    {
    }
}
