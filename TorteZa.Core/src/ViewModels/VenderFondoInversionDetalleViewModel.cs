/*
 * Initialize copies the simulated sale from InputParameter.VentaFondo into bindable properties. It
 * formats the fund name, ISIN and order date as display text and wraps each document in a
 * DocumentoFondoViewModel. The download command opens one of those documents as a PDF through the
 * document manager. The sell command hands the unchanged arguments to the signing step.
 * IsBusyDocumento marks a download in progress, while IsBusy covers initialization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail step of the fund sale, opened with the simulated sale: it shows the sale and the
    /// fund's documents, and the sell command goes on to signing with the same operation.
    /// </summary>
    public class VenderFondoInversionDetalleViewModel : BaseReturnableWizardViewModel<VenderFondoInversionDetalleViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // A missing account name shows as empty text, not null.
                Cuenta = InputParameter.VentaFondo.NombreCuenta ?? "";
                // Fund name and ISIN show on two lines; a null part is simply left out of the
                // text.
                Fondo = "" + InputParameter.VentaFondo.NombreFondo + Environment.NewLine + InputParameter.VentaFondo.ISIN;
                Importe = InputParameter.VentaFondo.Importe;
                Comision = InputParameter.VentaFondo.Comision;
                Participaciones = InputParameter.VentaFondo.Participaciones;
                if (InputParameter.VentaFondo.Orden.HasValue)
                {
                    // Day, month and four-digit year with slashes. With no order date, Orden is
                    // not set and stays null on a fresh screen.
                    Orden = InputParameter.VentaFondo.Orden.Value.ToString("dd/MM/yyyy");
                }
                // When the sale has no document list, DocumentosFondos is null, not an empty list.
                DocumentosFondos = InputParameter.VentaFondo.Documentos?.Select(d => new DocumentoFondoViewModel
                {
                    Nombre = d.Nombre,
                    URL = d.Url,
                    RequiereAceptacionCliente = d.RequiereAceptacionCliente
                }).ToList();
            }
            catch (Exception ex)
            {
                // Initialization failures pass true where command failures pass false, with the
                // same operation label and an empty description.
                await HandleTalvotixError(ex, true, "Client Operation", descripcion: "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand<DocumentoFondoViewModel> descargarDocumentoCommand;
        /// <summary>
        /// The tapped document arrives as the command parameter. A null document fails on reading
        /// Nombre and lands in the catch.
        /// </summary>
        public IMvxAsyncCommand<DocumentoFondoViewModel> DescargarDocumentoCommand => descargarDocumentoCommand ??= new MvxAsyncCommand<DocumentoFondoViewModel>(
            async (DocumentoFondoViewModel documento) => await ExecuteDescargarDocumentoCommand(documento));

        /// <summary>
        /// Opens a fund document as a PDF, named with today's date before it ("05032024_Folleto.pdf").
        /// </summary>
        private async Task ExecuteDescargarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            try
            {
                IsBusyDocumento = true;
                string fileName = documento.Nombre;
                // Compared in upper case, so a name ending in .pdf, .PDF or any mix is kept, and
                // any other name gets .pdf added.
                if (!fileName.ToUpper().EndsWith(".PDF"))
                {
                    fileName += ".pdf";
                }
                // The saved name is the day's date in ddMMyyyy form and an underscore before the
                // name. The unaltered Nombre is passed as the third argument.
                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(documento.URL, DateTime.Now.ToString("ddMMyyyy") + "_" + fileName, documento.Nombre);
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

        private IMvxAsyncCommand _venderFondoCommand;
        public IMvxAsyncCommand VenderFondoCommand => _venderFondoCommand ??= new MvxAsyncCommand(async () => await ExecuteVenderFondoCommand());

        /// <summary>
        /// Goes on to signing with the simulated operation; the signing step starts the sale.
        /// </summary>
        private async Task ExecuteVenderFondoCommand()
        {
            try
            {
                // No server call is made here. VenderFondoInversionFirmaViewModel reads
                // IdOperacion and VentaFondo from these same args.
                await _navigationService.Navigate<VenderFondoInversionFirmaViewModel, VenderFondoInversionDetalleViewModelArgs>(InputParameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", descripcion: "");
            }
        }

        private IList<DocumentoFondoViewModel> documentosFondos;
        public IList<DocumentoFondoViewModel> DocumentosFondos
        {
            get => documentosFondos;
            set => SetProperty(ref documentosFondos, value);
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
        private AmountViewModel importe;
        public AmountViewModel Importe
        {
            get => importe;
            set => SetProperty(ref importe, value);
        }
        private AmountViewModel comision;
        public AmountViewModel Comision
        {
            get => comision;
            set => SetProperty(ref comision, value);
        }
        private decimal participaciones;
        /// <summary>
        /// A plain decimal, so it reads zero until Initialize copies the sale's value.
        /// </summary>
        public decimal Participaciones
        {
            get => participaciones;
            set => SetProperty(ref participaciones, value);
        }
        private string orden;
        public string Orden
        {
            get => orden;
            set => SetProperty(ref orden, value);
        }
    }
}
