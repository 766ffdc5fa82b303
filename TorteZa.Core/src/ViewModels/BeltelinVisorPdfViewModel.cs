/*
 * Receives a title and a URL as navigation arguments and exposes the URL as UrlBase for the view
 * to bind to. Initialize copies both values; if InputParameter is null, the resulting exception
 * goes to HandleTalvotixError instead of propagating.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinVisorPdfViewModelArgs
    {
        public string Title { get; set; }
        public string Url { get; set; }
    }

    public class BeltelinVisorPdfViewModel : BaseViewModel<BeltelinVisorPdfViewModelArgs>
    {
        private string _urlBase;
        public BeltelinVisorPdfViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = InputParameter.Title;
                UrlBase = InputParameter.Url;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
        }

        public string UrlBase
        {
            get { return _urlBase; }
            set { SetProperty(ref _urlBase, value); }
        }
    }
}
