/*
 * Support screen for managed portfolio funds. It only sets its localized title during Initialize,
 * inside the IsBusy window, and reports any error through HandleTalvotixError.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class AcuerdoCarteraGestionFondosSoporteViewModel : BaseOperativesViewModel
    {
        #region Constructor

        public AcuerdoCarteraGestionFondosSoporteViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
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
        #endregion

    }
}
