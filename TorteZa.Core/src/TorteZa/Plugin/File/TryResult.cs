namespace TorteZa.Plugin.File
{
    /// <summary>
    /// The outcome of trying to read a file, as IMvxFileStoreAsync hands it back: whether the read
    /// succeeded and, if so, what it read.
    /// </summary>
    public class TryResult<T>
    {
        private TryResult(bool isSuccess, T result)
        {
            IsSuccess = isSuccess;
            Result = result;
        }

        public bool IsSuccess { get; }

        public T Result { get; }

        public static TryResult<T> Succeed(T result) => new TryResult<T>(true, result);

        public static TryResult<T> Fail() => new TryResult<T>(false, default);
    }
}
