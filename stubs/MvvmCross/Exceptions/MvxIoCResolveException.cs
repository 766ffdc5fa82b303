// Stand-in for MvvmCross's MvxIoCResolveException: what the container throws when it can't
// resolve or build a type.
namespace MvvmCross.Exceptions
{
    public class MvxIoCResolveException : Exception
    {
        public MvxIoCResolveException(string message) : base(message)
        {
        }
    }
}
