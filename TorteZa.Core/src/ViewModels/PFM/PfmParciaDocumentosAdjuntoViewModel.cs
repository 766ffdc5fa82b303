/*
 * Lets the user open the documents attached to one account movement. VerDocumentoCommand runs
 * VerDocumentoExecute, which first calls BuscarDocumentos to fetch the document list for the
 * account, operation date and amount, and caches it in a field. With exactly one document it
 * downloads that document and opens it as a PDF. With more it navigates to the attachment list,
 * and when none has a usable reference it shows an informative dialog. The owner view model
 * carries the busy flag, the title and error handling.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvxCommand = MvvmCross.Commands.MvxCommand;

namespace TorteZa.Core.ViewModels.PFM
{
    public class PfmParciaDocumentosAdjuntoViewModel: ParcialBaseViewModel
    {
        private readonly IProductsManager _productManager ;
        private IBaseViewModel _owner;
        
        private readonly string _numeroCuenta;

        /// <summary>
        /// Last list fetched by BuscarDocumentos. VerDocumentoExecute reads it right after that
        /// call, so it must be filled before the documents are counted or the navigation is built.
        /// </summary>
        private ObtenerDocumentosMovimientoResponse documentosMovimientosCuentaResponse = null;

        public PfmParciaDocumentosAdjuntoViewModel(Movimiento movimiento, string numeroCuenta, IBaseViewModel owner)
        {
            Movimiento = movimiento;
            
            _numeroCuenta = numeroCuenta;
            _productManager = Mvx.IoCProvider.Resolve<IProductsManager>();

            _owner = owner;
        }
        
        private Movimiento? _movimiento;

        private MvvmCross.Commands.IMvxCommand? _verDocumentoCommand;

        public Movimiento? Movimiento
        {
            get => _movimiento;
            set
            {
                SetProperty(ref _movimiento, value);
            }
        }
        
        
        public IMvxCommand VerDocumentoCommand
        {
            get
            {
                // Created on first read and reused after that, so bindings always get the same
                // command instance.
                return _verDocumentoCommand ?? (_verDocumentoCommand = new MvxCommand(async () =>  await VerDocumentoExecute()));
            }
        }
        
        
        private async Task VerDocumentoExecute()
        {
            try
            {
                // The busy flag is raised on the owner and cleared in the finally block, so it is
                // reset whether the lookup succeeds, shows the dialog or throws.
                _owner.IsBusy = true;
                var _navigationService = Mvx.IoCProvider.Resolve<IMvxNavigationServiceCustom>();
                
                if(App.IsiOS())
                    _owner.Title = string.Empty;

                // True only when the response has at least one document with a non-blank reference
                // code. False also covers lookup failures, which BuscarDocumentos swallows.
                var controlTimeout =  await BuscarDocumentos();

                if (controlTimeout)
                {
                    var numDocumentos = 0;

                    if (documentosMovimientosCuentaResponse?.InfoDocumentos != null &&
                        documentosMovimientosCuentaResponse.InfoDocumentos.Any())
                    {
                        // Counts every document in the list, including any without a reference
                        // code, so the count can exceed the number that passed the check in
                        // BuscarDocumentos.
                        numDocumentos = documentosMovimientosCuentaResponse.InfoDocumentos.ToList().Count;
                    }

                    // The check above needs at least one document, so the count is 1 or more here.
                    // Exactly 1 opens the file directly, and 2 or more go to the list screen.
                    if (numDocumentos == 1)
                    {
                        var _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
                        var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                        var request = new ObtenerDocumentoMovimientoRequest
                        {
                            CodigoReferencia = documentosMovimientosCuentaResponse.InfoDocumentos.ToList()[0].CodigoReferencia
                        };

                        var responseData =
                            await _cuentasManager.ObtenerDocumentoMovimiento(_numeroCuenta, request);

                        // The file name is the document name, an underscore, today's date as
                        // ddMMyyyy and ".pdf". The plain document name is passed separately as the
                        // last argument.
                        await _documentManager.OpenPdf(responseData.Documento, $"{responseData.NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", responseData.NombreDocumento);

                    }
                    else
                        await _navigationService.Navigate<MovimientoAttachmentViewModel, MovimientoAttachmentViewModelArgs>(
                            new MovimientoAttachmentViewModelArgs
                            {
                                NumDocumentos = numDocumentos,
                                Documentos = documentosMovimientosCuentaResponse.InfoDocumentos.ToList(),
                                NumeroCuenta = _numeroCuenta
                            });
                }
                else
                {
                    // Reached when BuscarDocumentos returned false: the list was empty, had only
                    // blank references, or the request failed.
                    await _navigationService.ShowConfirmationDialogAsync("Por favor, vuleva a la pantalla de consulta de movimientos y seleccione otra consulta.", "Le informamos de que no hay documentos asociados a esta consulta", "VOLVER A CONSULTAS", null, "ic_info_nodata",
                        ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco, textMensajeAligment: TextMensajeAligment.Left);
                }
            }
            catch (Exception es)
            {
                await _owner.HandleTalvotixError(es);
            }
            finally 
            {
                _owner.IsBusy = false;
            }
        }

        private async Task<bool> BuscarDocumentos()
        {
            try
            {
                var cuentaManager = Mvx.IoCProvider.Resolve<ICuentasManager>();

                // The lookup key is the account number, the movement's operation date and its
                // amount converted to decimal.
                ObtenerDocumentosMovimientoResponse? response = await cuentaManager.ObtenerDocumentosMovimiento(_numeroCuenta, Movimiento.FechaOperacion,  Convert.ToDecimal(Movimiento?.Importe));

                documentosMovimientosCuentaResponse = response;

                return documentosMovimientosCuentaResponse?.InfoDocumentos != null && documentosMovimientosCuentaResponse.InfoDocumentos.Any(document =>  !string.IsNullOrWhiteSpace(document.CodigoReferencia));
            }
            catch (Exception ex)
            {
                // Every exception becomes false, so the caller shows the no-documents dialog
                // instead of an error. If the call itself throws, the cached response keeps its
                // previous value.
                return false;
            }
        }

    }
}
