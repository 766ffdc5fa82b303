// Stand-in for MvvmCross's MvxViewModelRequest: what navigation hands to the view presenter, the
// view model already created and prepared, with the bundle the navigation gave for the presenter.
namespace MvvmCross.ViewModels
{
    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(IMvxViewModel viewModelInstance, IMvxBundle presentationBundle = null)
        {
            ViewModelInstance = viewModelInstance;
            ViewModelType = viewModelInstance.GetType();
            PresentationBundle = presentationBundle;
        }

        public Type ViewModelType { get; }

        public IMvxViewModel ViewModelInstance { get; }

        public IMvxBundle PresentationBundle { get; }
    }
}
