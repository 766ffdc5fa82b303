/*
 * Shows a titled web page. The arguments carry a title and a URL. After the base initialization,
 * Initialize copies them into Title and UrlBase and sets a localized text for going back.
 */
using System;
using TorteZa.Core.Managers;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using MvvmCross.ViewModels;
using MvvmCross;
using System.Net.Mail;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    public class EmbedWebViewModelArgs
    {
        public string Title { get; set; }

        public string Url { get; set; }

    }
    public class EmbedWebViewModel : BaseViewModel<EmbedWebViewModelArgs>
    {
        public EmbedWebViewModel()
        {

        }

        public override void Prepare(EmbedWebViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        private string _UrlBase;
        /// <summary>
        /// The setter uses SetProperty, so a bound view is notified when Initialize assigns the
        /// address.
        /// </summary>
        public string UrlBase
        {
            get { return _UrlBase; }
            set { SetProperty(ref _UrlBase, value); }
        }

        private string _BackText;
        public string BackText
        {
            get { return _BackText; }
            set { SetProperty(ref _BackText, value); }
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            // If InputParameter is null, reading its Title throws here. That exception, like any
            // other in this block, goes to the shared error handler and does not leave Initialize.
            try
            {

                Title = InputParameter.Title;
                UrlBase = InputParameter.Url;
                BackText = GetLocalizedText("Volver");


            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }


        }

        public override void ViewAppearing()
        {
            base.ViewAppearing();
        }
    }
}
