// Stand-in for MvvmCross's MvxException.
namespace MvvmCross.Exceptions
{
    public class MvxException : Exception
    {
        public MvxException()
        {
        }

        public MvxException(string message) : base(message)
        {
        }

        public MvxException(string messageFormat, params object[] messageFormatArguments) : base(string.Format(messageFormat, messageFormatArguments))
        {
        }

        /// <summary>
        /// MvvmCross takes format arguments here; this stub doesn't.
        /// </summary>
        public MvxException(Exception innerException, string message) : base(message, innerException)
        {
        }
    }
}
