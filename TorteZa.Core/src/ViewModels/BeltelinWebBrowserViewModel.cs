/*
 * Shows a page in the in-app browser. The caller passes a title and an address in
 * BeltelinWebBrowserViewModelArgs, and Initialize copies them into the bindable Title and UrlBase
 * along with a localized back label.
 */
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinWebBrowserViewModelArgs
    {
        public string Title { get; set; }

        public string Url { get; set; }
    }

    public class BeltelinWebBrowserViewModel : BaseViewModel<BeltelinWebBrowserViewModelArgs>
    {        
        private string _UrlBase;
        private string _BackText;

        public BeltelinWebBrowserViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // If InputParameter is null, reading it throws and the error goes to
            // HandleTalvotixError, which leaves UrlBase and BackText unset.
            try
            {
                Title = InputParameter.Title;
                UrlBase = InputParameter.Url;
                BackText = GetLocalizedText("Volver");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
        }

        public string UrlBase
        {
            get { return _UrlBase; }
            set { SetProperty(ref _UrlBase, value); }
        }
        
        public string BackText
        {
            get { return _BackText; }
            set { SetProperty(ref _BackText, value); }
        }
    }
}
