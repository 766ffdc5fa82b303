namespace TorteZa.Plugin.File
{
    /// <summary>
    /// The file store that the File plugin registers; the app reads and writes through its async
    /// counterpart, IMvxFileStoreAsync.
    /// </summary>
    public interface IMvxFileStore
    {
    }
}
