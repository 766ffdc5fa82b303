// Stand-in for MvvmCross's view model loading: the locator (the application) creates the view
// model through the IoC container, the loader then calls Prepare(), Prepare(parameter) and starts
// Initialize.
using MvvmCross.IoC;

namespace MvvmCross.ViewModels
{
    public interface IMvxViewModelLocator
    {
        IMvxViewModel Load(Type viewModelType);
    }

    public interface IMvxViewModelLoader
    {
        IMvxViewModel LoadViewModel(Type viewModelType);

        IMvxViewModel LoadViewModel<TParameter>(Type viewModelType, TParameter parameter);
    }

    public class MvxViewModelLoader : IMvxViewModelLoader
    {
        private readonly IMvxViewModelLocator _locator;

        public MvxViewModelLoader(IMvxViewModelLocator locator)
        {
            _locator = locator;
        }

        public IMvxViewModel LoadViewModel(Type viewModelType)
        {
            var viewModel = _locator.Load(viewModelType);
            viewModel.Prepare();
            Initialize(viewModel);
            return viewModel;
        }

        public IMvxViewModel LoadViewModel<TParameter>(Type viewModelType, TParameter parameter)
        {
            var viewModel = _locator.Load(viewModelType);
            viewModel.Prepare();
            if (viewModel is not IMvxViewModel<TParameter> withParameter)
                throw new InvalidOperationException($"{viewModelType.FullName} takes no parameter of type {typeof(TParameter).FullName}");
            withParameter.Prepare(parameter);
            Initialize(viewModel);
            return viewModel;
        }

        private static void Initialize(IMvxViewModel viewModel)
        {
            var task = MvxNotifyTask.Create(viewModel.Initialize);
            // Only MvxViewModel subclasses keep the started Initialize task here, and other
            // IMvxViewModel implementations run it without storing it; in MvvmCross, IMvxViewModel
            // itself declares InitializeTask and the locator sets it on every view model.
            if (viewModel is MvxViewModel mvxViewModel)
                mvxViewModel.InitializeTask = task;
        }
    }
}
