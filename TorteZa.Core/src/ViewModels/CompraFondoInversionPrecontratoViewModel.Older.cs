/*
 * Shows the precontract step between the fund detail and signature steps. Initialize copies
 * AvisoMifid and the visibility flag for required documents from its arguments. FirmarCommand
 * forwards IdOperacion, TransactionID, CompraFondo and Flat to the signature view model. That view
 * model signs the precontract before starting the operation when
 * CompraFondo.RequierePrecontractual is set, as it is on the path from the detail step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Logging;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static System.Net.WebRequestMethods;

namespace TorteZa.Core.ViewModels
{
    public class CompraFondoInversionPrecontratoViewModel : BaseReturnableWizardViewModel<CompraFondoInversionPrecontratoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public CompraFondoInversionPrecontratoViewModel()
        {
        }

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // A null notice in the arguments replaces the empty default.
                AvisoMifid = InputParameter.CompraFondo.AvisoMifid;
                DocumentosFondosRequeridosVisible = InputParameter.DocumentosFondosRequeridosVisible;
            }
            catch (Exception ex)
            {
                // Failures are reported with false and an empty traceIdViewModel.
                await HandleTalvotixError(ex, false, "Client Operation", traceIdViewModel: "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _avisoMifid = string.Empty;
        public string AvisoMifid
        {
            get => _avisoMifid;
            set => SetProperty(ref _avisoMifid, value);
        }

        #region ContratarCommand
        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteFirmarCommand();
                    }
                    , () =>
                        {
                            return CanExecuteFirmarCommand();
                        }
                    );
            }
        }


        /// <summary>
        /// Works in two stages. If building the arguments fails, the error is reported and the
        /// method returns before navigating. Navigation runs in its own try, so its failures are
        /// reported separately.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            CompraFondoInversionFirmaViewModelArgs requestFirma;
            try
            {
                var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
                // The signature step gets the same operation, transaction, purchase and Flat that
                // this step received, so all of its calls target the same IdOperacion.
                requestFirma = new CompraFondoInversionFirmaViewModelArgs
                {
                    IdOperacion = InputParameter.IdOperacion,
                    TransactionID = InputParameter.TransactionID,
                    CompraFondo = InputParameter.CompraFondo,
                    Flat = InputParameter.Flat
                };
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation", traceIdViewModel: "");
                return;
            }

            try
            {
                IsBusyDocumento = true;
                // The busy flag is set just before navigating to the signature step.
                await _navigationService.Navigate<CompraFondoInversionFirmaViewModel, CompraFondoInversionFirmaViewModelArgs>(requestFirma);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", traceIdViewModel: "");
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }
        #endregion ContratarCommand
    }
}
