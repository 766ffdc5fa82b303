using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail screen for a pending payment file. Unlike the other detail screens it has no
    /// online-banking command, and its errors go through HandleTalvotixError with default
    /// arguments.
    /// </summary>
    public class MultiFirmaFicherosInfoViewModel : BaseWizardViewModel<MultiFirmaFicherosInfoViewModelArgs>
    {
        public MultiFirmaFicherosInfoViewModel() : base()
        {
        }

        public override bool UsarAspaParaCancelar => false;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = this.GetLocalizedText("Title");

                // InputParameter is dereferenced before the null-conditional check on the next
                // line.
                this.EsOperacionFirmada = this.InputParameter.EsOperacionFirmada;

                var _operacion = this.InputParameter?.FirmaPendiente;
                if (_operacion != null)
                {
                    await LoadDetalleInfo(_operacion);
                }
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

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // Recuperamos los datos de operacion a partir del codigo de operación
            var managerCorporativoEmpleados = Mvx.IoCProvider.Resolve<Core.JaltatixManagers.CorporativoEmpleados.ICorporativoEmpleadosManager>();

            OperacionFicheroResponse operacionFicheroResponse = await managerCorporativoEmpleados.ObtenerDetalleFichero(new Guid(_operacion.IdOperacion));
            if (operacionFicheroResponse != null)
            {
                this.Titulo = operacionFicheroResponse.Fichero.Nombre;

                this.UsuarioCreador = operacionFicheroResponse.Fichero.UsuarioCreador;

                // Both dates must be exactly "yyyyMMdd", otherwise FormatException goes to the
                // catch in Initialize.
                DateTime _datetemp = DateTime.ParseExact(operacionFicheroResponse.Fichero.FechaRecepcion, "yyyyMMdd", CultureInfo.InvariantCulture);
                this.FechaAltaFichero = _datetemp.ToString("dd/MM/yyyy");

                // FechaRecepcionFichero is filled from FechaVencimiento, while FechaAltaFichero
                // comes from FechaRecepcion.
                DateTime _datetemp2 = DateTime.ParseExact(operacionFicheroResponse.Fichero.FechaVencimiento, "yyyyMMdd", CultureInfo.InvariantCulture);
                this.FechaRecepcionFichero = _datetemp2.ToString("dd/MM/yyyy");
                this.EstadoFichero = operacionFicheroResponse.Estado;
                this.Importe = new AmountViewModel(operacionFicheroResponse.Fichero.ImporteTotal.ToDouble(), "€");
                // The amount is hidden when the total is zero or negative, so a file of 0.00 €
                // shows no amount.
                this.MostrarImporte = operacionFicheroResponse.Fichero.ImporteTotal.ToDouble() > 0;
                this.ModificaEstado = operacionFicheroResponse.Fichero.EstadoModificado;

                // Both DatosFirma and its signer list are null-checked here. When nobody has
                // signed, the list stays null.
                if (operacionFicheroResponse.DatosFirma != null && operacionFicheroResponse.DatosFirma.DatosFirmantes != null)
                {
                    if (operacionFicheroResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true).Any())
                    {
                        this.HayFirmasCompletadas = true;
                        this.ListaFirmasCompletadas = MappingDatosFirmantes(operacionFicheroResponse.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado == true));
                    }
                }
            }
        }

        /// <summary>
        /// Like the other screens, but this one also copies each signer's Email. Numbering starts
        /// at "Firma 1".
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
        {
            List<DatosFirmasItemViewModel> _listFirmantes = new List<DatosFirmasItemViewModel>();
            var i = 0;
            foreach (Firmante _firmante in _firmas)
            {
                i++;

                DatosFirmasItemViewModel _datosFirmante = new()
                {
                    NumFirma = $"Firma {i}",
                    IdFirmante = _firmante.IdFirmante,
                    FechaCreacion = _firmante.FechaFirma,
                    Email = _firmante.Email
                };

                _listFirmantes.Add(_datosFirmante);
            }

            return _listFirmantes;
        }

        #region Bindings
        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada
        {
            get { return _esOperacionFirmada; }
            set { SetProperty(ref _esOperacionFirmada, value); }
        }

        private string _titulo;
        public string Titulo
        {
            get { return _titulo; }
            set { SetProperty(ref _titulo, value); }
        }

        private string _usuarioCreador;
        public string UsuarioCreador
        {
            get { return _usuarioCreador; }
            set { SetProperty(ref _usuarioCreador, value); }
        }

        private string _fechaAltaFichero;
        public string FechaAltaFichero
        {
            get { return _fechaAltaFichero; }
            set { SetProperty(ref _fechaAltaFichero, value); }
        }

        private string _fechaRecepcionFichero;
        public string FechaRecepcionFichero
        {
            get { return _fechaRecepcionFichero; }
            set { SetProperty(ref _fechaRecepcionFichero, value); }
        }

        private string _estadoFichero;
        public string EstadoFichero
        {
            get { return _estadoFichero; }
            set { SetProperty(ref _estadoFichero, value); }
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        private bool _modificaEstado;
        public bool ModificaEstado
        {
            get { return _modificaEstado; }
            set { SetProperty(ref _modificaEstado, value); }
        }

        private bool _mostrarImporte;
        public bool MostrarImporte
        {
            get { return _mostrarImporte; }
            set { SetProperty(ref _mostrarImporte, value); }
        }

        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas
        {
            get { return _hayFirmasCompletadas; }
            set { SetProperty(ref _hayFirmasCompletadas, value); }
        }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get { return _listaFirmasCompletadas; }
            set { SetProperty(ref _listaFirmasCompletadas, value); }
        }

        #endregion

        #region IMvxCommand

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand => _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteDejarPendienteCommand();
        }, () => { return CanExecuteDejarPendienteCommand(); }));

        /// <summary>
        /// Only closes the screen and leaves the file unsigned.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                // Salimos de Firma para volver a Resumen.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFirmarCommand();
        }, () => { return CanExecuteFirmarCommand(); }));

        /// <summary>
        /// Opens the signing screen with a one-element list holding this file's operation id.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                var paramenters = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = new List<string>()
                    {
                        this.InputParameter.FirmaPendiente.IdOperacion
                    }
                };

                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(paramenters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion
    }

    // Argumentos de entrada para abrir la vista
    public class MultiFirmaFicherosInfoViewModelArgs
    {
        /// <summary>
        /// The pending item whose IdOperacion must parse as a GUID. Initialize reads
        /// EsOperacionFirmada before checking this for null.
        /// </summary>
        public TorteZa.Core.ViewModels.FirmasPendientesItemViewModel FirmaPendiente { get; set; }
        public bool EsOperacionFirmada { get; set; }
    }
}
