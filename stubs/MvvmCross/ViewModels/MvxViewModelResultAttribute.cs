// Stand-in for MvvmCross's [MvxViewModelResult]: names the type of result a view model closes with.
namespace MvvmCross.ViewModels
{
    [AttributeUsage(AttributeTargets.Class)]
    public class MvxViewModelResultAttribute : Attribute
    {
        public MvxViewModelResultAttribute(Type resultType)
        {
            ResultType = resultType;
        }

        public Type ResultType { get; }
    }
}
