/*
 * Entry view model for the Bizum section; during initialization it only sets its localized title
 * while the busy flag is raised.
 */
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class MainBizumViewModel : BaseViewModel
    {
        public MainBizumViewModel() : base()
        {
                      
        }

        /// <summary>
        /// Only defers to the base class.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");             
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }    
}
