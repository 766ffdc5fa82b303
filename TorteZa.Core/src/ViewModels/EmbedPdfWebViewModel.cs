/*
 * Shows a web view for a PDF: Initialize copies Title and Url from the navigation arguments into
 * Title and UrlBase. UrlBase raises a change notification through SetProperty so the bound view
 * picks up the address. Prepare only forwards to the base class.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class EmbedPdfWebViewModel : BaseViewModel<EmbedPdfWebViewModelArgs>
    {
        private string _UrlBase;

        public string UrlBase
        {
            get => _UrlBase;
            set
            {
                SetProperty(ref _UrlBase, value);
            }
        }
        public override void Prepare(EmbedPdfWebViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = InputParameter.Title;
            UrlBase = InputParameter.Url;
        }
    }
    public class EmbedPdfWebViewModelArgs
    {
        /// <summary>
        /// Both values are nullable; a null Url leaves UrlBase null.
        /// </summary>
        public string? Title { get; set; }
        public string? Url { get; set; }
    }
}
