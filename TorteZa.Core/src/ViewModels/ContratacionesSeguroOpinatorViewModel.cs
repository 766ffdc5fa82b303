using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments with the title and URL to show; they are copied as they are into the view model's
    /// Title and UrlBase.
    /// </summary>
    public class ContratacionesSeguroOpinatorViewModelArgs
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }


    public class ContratacionesSeguroOpinatorViewModel : BaseReturnableWizardViewModel<ContratacionesSeguroOpinatorViewModelArgs>
    {
        #region Backing Fields
        private string _UrlBase;
        #endregion

        #region Constructor

        #endregion

        #region Lifecycle

        protected override bool IsNonReturnableCheckpoint => true;

        /// <summary>
        /// Copies the title and URL from the arguments after base initialization. A null
        /// InputParameter throws before either property is set, and the exception is passed to
        /// HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = InputParameter.Title;
                UrlBase = InputParameter.Url;
            }
            catch (System.Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }
        public override void ViewAppearing()
        {
            base.ViewAppearing();
        }
        /// <summary>
        /// Returning a completed true result lets cancellation go ahead at once, without showing
        /// the message, title or button texts.
        /// </summary>
        protected override Task<bool> RequestCancelConfirmationFromUser(string message, string title, string okText, string cancelText)
        {
            // Este modulo se sale haciendo swipe sin confirmacion
            return Task.FromResult(true);
        }
        #endregion

        #region Bindable Properties

        /// <summary>
        /// Bindable URL taken from the arguments; setting it raises a property change only when the
        /// value differs.
        /// </summary>
        public string UrlBase
        {
            get { return _UrlBase; }
            set { SetProperty(ref _UrlBase, value); }
        }
        #endregion
    }
}
