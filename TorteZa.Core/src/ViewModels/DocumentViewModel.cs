/*
 * Copies the document name and screen title from the navigation argument into bindable properties
 * for a document screen. Prepare passes the argument to the base class, and Initialize then reads
 * it as InputParameter. Any exception goes to the shared error handler and is not rethrown.
 */
using TorteZa.Core.Services; 
using MvvmCross.Commands; 
using MvvmCross.Localization; 
using MvvmCross.Navigation;

using System; 
using System.Threading.Tasks;

using MvvmCross.ViewModels;
using MvvmCross.IoC;
using MimeTypes;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Both values are copied as they come: Document becomes FileName and Title becomes the screen
    /// title.
    /// </summary>
    public class DocumentViewModelArgs
    {
        public string Document { get; set; }
        public string Title { get; set; }
    }

    /// <summary>
    /// Shows one document; the argument carries the document name and the screen title.
    /// </summary>
    public class DocumentViewModel : BaseViewModel<DocumentViewModelArgs>
    {
        private readonly IFileService _fileService;

        string _FileName;
        public string FileName
        {
            get { return _FileName; }
            set { SetProperty(ref _FileName, value, nameof(FileName)); }
        }

        public DocumentViewModel(IFileService fileService)
        {
            _fileService = fileService;
        }

        public override void Prepare(DocumentViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is cleared in finally, so it is reset even when copying the arguments
                // fails.
                this.IsBusy = true;

                // A null argument throws here. That lands in the catch with both texts left unset.
                Title = InputParameter.Title;
                // SetProperty is given the property name explicitly, so the view is notified for
                // FileName.
                FileName = InputParameter.Document;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banca.example/forms/informacion"); 
            }
            finally
            {
                this.IsBusy = false;
            }
        }
    }
}
