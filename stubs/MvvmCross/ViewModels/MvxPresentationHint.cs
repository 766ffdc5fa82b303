// Stand-in for MvvmCross's presentation hints: a request to change what the views show, other than
// showing a view model; the view presenter acts on the kinds it knows.
namespace MvvmCross.ViewModels
{
    public interface IMvxPresentationHint
    {
    }

    public abstract class MvxPresentationHint : IMvxPresentationHint
    {
        protected MvxPresentationHint(IMvxBundle body = null)
        {
            Body = body;
        }

        public IMvxBundle Body { get; }
    }
}
