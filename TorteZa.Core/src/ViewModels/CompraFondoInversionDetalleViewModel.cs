/*
 * Shows the summary step of an investment fund purchase and sends the user on to the next step.
 * Initialize copies the purchase from InputParameter.CompraFondo into bindable properties and
 * splits its documents into those the client must accept and the rest. AceptarCommand flips
 * Aceptado, and the setter of Aceptado re-queries ComprarFondoCommand, so buying is enabled only
 * while Aceptado is true. ComprarFondoCommand goes to the precontract step, handing over the
 * required documents, or goes straight to the signature step, depending on RequierePrecontractual.
 * DescargarDocumentoCommand opens a single document as a PDF through IDocumentManager, which it
 * resolves from the IoC container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class CompraFondoInversionDetalleViewModel : BaseReturnableWizardViewModel<CompraFondoInversionDetalleViewModelArgs>
    {

        /// <summary>
        /// Documents whose RequiereAceptacionCliente is false. This stays null when the purchase
        /// has no documents, because MappingDocumentos assigns it only for a non-empty list.
        /// </summary>
        private IList<DocumentoFondoViewModel> documentosFondos;
        public IList<DocumentoFondoViewModel> DocumentosFondos
        {
            get => documentosFondos;
            set => SetProperty(ref documentosFondos, value);
        }

        /// <summary>
        /// Documents whose RequiereAceptacionCliente is true. They go unchanged into the
        /// precontract step's arguments, so that step can also receive null.
        /// </summary>
        private IList<DocumentoFondoViewModel> documentosFondosRequeridos;
        public IList<DocumentoFondoViewModel> DocumentosFondosRequeridos
        {
            get => documentosFondosRequeridos;
            set => SetProperty(ref documentosFondosRequeridos, value);
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public CompraFondoInversionDetalleViewModel()
        {
        }

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Fills the summary from the purchase handed in by the previous step. A failure here goes
        /// to HandleTalvotixError with true, unlike the command handlers, which pass false.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // A null account name becomes an empty string, so the view never binds null here.
                Cuenta = InputParameter.CompraFondo.NombreCuenta ?? "";
                Fondo = "" + InputParameter.CompraFondo.NombreFondo + Environment.NewLine + InputParameter.CompraFondo.ISIN;
                // The amount is turned to text by its own ToString and placed into the localized
                // "ImporteStr" template. The template decides the final layout.
                Importe = string.Format(GetLocalizedText("ImporteStr"), $"{InputParameter.CompraFondo.Importe}");
                Comision = InputParameter.CompraFondo.Comision;
                Participaciones = InputParameter.CompraFondo.Participaciones;

                // Dates show as two-digit day and month with a four-digit year, separated by
                // slashes. When a date has no value, its property keeps its earlier value, which
                // is null on first load.
                if (InputParameter.CompraFondo.Orden.HasValue)
                {
                    Orden = InputParameter.CompraFondo.Orden.Value.ToString("dd/MM/yyyy");
                }
                if (InputParameter.CompraFondo.Aplica.HasValue)
                {
                    Aplica = InputParameter.CompraFondo.Aplica.Value.ToString("dd/MM/yyyy");
                }

                // With a null or empty document list, both lists stay null and
                // DocumentosFondosRequeridosVisible stays false.
                MappingDocumentos(InputParameter.CompraFondo.Documentos);
                RequierePrecontractual = InputParameter.CompraFondo.RequierePrecontractual;
                AvisoMifid = InputParameter.CompraFondo.AvisoMifid;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Maps each DTO to a DocumentoFondoViewModel and then partitions the results on
        /// RequiereAceptacionCliente. For example, three documents with one marked for acceptance
        /// give one required item, the visibility flag set to true, and two optional items.
        /// </summary>
        private void MappingDocumentos(IEnumerable<DocumentoFondoDto> documentos)
        {
            if (documentos != null && documentos.Any())
            {
                List<DocumentoFondoViewModel> documentosFondoList = new List<DocumentoFondoViewModel>();
                foreach (var item in documentos)
                {
                    var itemViewModel = new DocumentoFondoViewModel
                    {
                        Nombre = item.Nombre,
                        URL = item.Url,
                        RequiereAceptacionCliente = item.RequiereAceptacionCliente
                    };

                    documentosFondoList.Add(itemViewModel);
                }
                if (documentosFondoList.Any())
                {
                    DocumentosFondosRequeridos = documentosFondoList.Where(f => f.RequiereAceptacionCliente).ToList();
                    // The view shows the required-documents block only when at least one document
                    // needs acceptance. ComprarFondoCommand also forwards this flag to the
                    // precontract step.
                    DocumentosFondosRequeridosVisible = DocumentosFondosRequeridos.Any();
                    DocumentosFondos = documentosFondoList.Where(f => !f.RequiereAceptacionCliente).ToList();
                }
            }
        }

        #region Propiedades para Vistas
        /// <summary>
        /// Starts as false. Only MappingDocumentos sets it.
        /// </summary>
        private bool _DocumentosFondosRequeridosVisible;
        public bool DocumentosFondosRequeridosVisible
        {
            get => _DocumentosFondosRequeridosVisible;
            set
            {
                SetProperty(ref _DocumentosFondosRequeridosVisible, value);
            }
        }

        #endregion Propiedades para Vistas

        #region AbrirDocumentoCommand

        private IMvxAsyncCommand<DocumentoFondoViewModel> descargarDocumentoCommand;
        public IMvxAsyncCommand<DocumentoFondoViewModel> DescargarDocumentoCommand
        {
            get
            {
                // The command is built on first access and cached with ??=, so every binding gets
                // the same instance.
                return descargarDocumentoCommand ??= new MvxAsyncCommand<DocumentoFondoViewModel>(
                    async (DocumentoFondoViewModel documento) =>
                    {
                        await ExecuteDescargarDocumentoCommand(documento);
                    });
            }
        }

        /// <summary>
        /// Builds a file name by adding today's date as ddMMyyyy and an underscore in front of the
        /// document name, with ".pdf" appended if missing. It passes that file name, the URL and
        /// the raw name to OpenPdf. Failures go to HandleTalvotixError, and IsBusyDocumento is
        /// always cleared in finally.
        /// </summary>
        private async Task ExecuteDescargarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            // This is resolved before the try, so a failure to resolve is not caught by the
            // handler below.
            var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            try
            {
                IsBusyDocumento = true;

                string fileName = documento.Nombre;
                // The extension check ignores case: "Informe.pdf" and "Informe.PDF" are kept as
                // they are, while "Informe" becomes "Informe.pdf".
                if (!fileName.ToUpper().EndsWith(".PDF"))
                {
                    // Documento viene sin extensión pdf
                    fileName += ".pdf";
                }

                // The date prefix uses the device's local clock.
                await _documentManager.OpenPdf(documento.URL, DateTime.Now.ToString("ddMMyyyy") + "_" + fileName, documento.Nombre);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        #endregion AbrirDocumentoCommand

        #region AceptarCommand

        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand
        {
            get
            {
                // The second delegate is the can-execute check. It returns
                // CanExecuteAceptarCommand.
                return _aceptarCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteAceptarCommand();
                    }
                    , () =>
                        {
                            return CanExecuteAceptarCommand();
                        }
                    );
            }
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // Each run flips acceptance. The Aceptado setter then refreshes whether the
                // purchase can go ahead.
                Aceptado = !Aceptado;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
            }
        }

        private bool CanExecuteAceptarCommand()
        {
            return true;
        }

        #endregion AceptarCommand

        /// <summary>
        /// Bound to the acceptance control. It starts as false, so ComprarFondoCommand is disabled
        /// until the user accepts.
        /// </summary>
        private bool aceptado;
        public bool Aceptado
        {
            get => aceptado;
            set
            {
                SetProperty(ref aceptado, value);
                // Without this call the view would not query CanExecuteComprarFondoCommand again,
                // and the purchase button would keep its old enabled state. Reading the property
                // creates the command if it does not exist yet.
                ComprarFondoCommand.RaiseCanExecuteChanged();
            }
        }

        #region ComprarFondoCommand
        private IMvxAsyncCommand _comprarFondoCommand;
        public IMvxAsyncCommand ComprarFondoCommand
        {
            get
            {
                return _comprarFondoCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteComprarFondoCommand();
                    }
                    , () =>
                    {
                        return CanExecuteComprarFondoCommand();
                    }
                    );
            }
        }

        /// <summary>
        /// Chooses the next step from InputParameter.CompraFondo.RequierePrecontractual, not from
        /// the bound property. Both branches pass the same IdOperacion, TransactionID, CompraFondo
        /// and Flat. Only the precontract branch also passes the document list and the visibility
        /// flag.
        /// </summary>
        private async Task ExecuteComprarFondoCommand()
        {
            try
            {
                // The busy flag covers the navigation and is cleared in finally, even when
                // navigation throws.
                IsBusyDocumento = true;
                if (InputParameter.CompraFondo.RequierePrecontractual)
                {
                    var viewLaunchRequest = new CompraFondoInversionPrecontratoViewModelArgs
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        TransactionID = InputParameter.TransactionID,
                        CompraFondo = InputParameter.CompraFondo,
                        DocumentosFondosRequeridos = DocumentosFondosRequeridos,
                        DocumentosFondosRequeridosVisible = DocumentosFondosRequeridosVisible,
                        Flat = InputParameter.Flat
                    };
                    await _navigationService.Navigate<CompraFondoInversionPrecontratoViewModel, CompraFondoInversionPrecontratoViewModelArgs>(viewLaunchRequest);
                }
                else
                {
                    var viewLaunchRequest = new CompraFondoInversionFirmaViewModelArgs
                    {
                        IdOperacion = InputParameter.IdOperacion,
                        TransactionID = InputParameter.TransactionID,
                        CompraFondo = InputParameter.CompraFondo,
                        Flat = InputParameter.Flat
                    };
                    await _navigationService.Navigate<CompraFondoInversionFirmaViewModel, CompraFondoInversionFirmaViewModelArgs>(viewLaunchRequest);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Purchase is allowed only once Aceptado is true.
        /// </summary>
        private bool CanExecuteComprarFondoCommand()
        {
            return Aceptado;
        }
        #endregion ComprarFondoCommand

        private string importe;
        public string Importe
        {
            get => importe;
            set => SetProperty(ref importe, value);
        }
        private string cuenta;
        public string Cuenta
        {
            get => cuenta;
            set => SetProperty(ref cuenta, value);
        }
        private string fondo;
        public string Fondo
        {
            get => fondo;
            set => SetProperty(ref fondo, value);
        }
        /// <summary>
        /// Copied as-is from CompraFondo.Comision, and the view formats it.
        /// </summary>
        private AmountViewModel comision;
        public AmountViewModel Comision
        {
            get => comision;
            set => SetProperty(ref comision, value);
        }
        private decimal participaciones;
        public decimal Participaciones
        {
            get => participaciones;
            set => SetProperty(ref participaciones, value);
        }
        /// <summary>
        /// Holds the order date as preformatted text, not as a DateTime.
        /// </summary>
        private string orden;
        public string Orden
        {
            get => orden;
            set => SetProperty(ref orden, value);
        }
        private string aplica;
        public string Aplica
        {
            get => aplica;
            set => SetProperty(ref aplica, value);
        }

        private bool requierePrecontractual;
        public bool RequierePrecontractual
        {
            get => requierePrecontractual;
            set => SetProperty(ref requierePrecontractual, value);
        }

        /// <summary>
        /// Starts as empty, but Initialize replaces it with whatever CompraFondo.AvisoMifid holds,
        /// including null.
        /// </summary>
        private string _avisoMifid = string.Empty;
        public string AvisoMifid
        {
            get => _avisoMifid;
            set => SetProperty(ref _avisoMifid, value);
        }
    }
}
