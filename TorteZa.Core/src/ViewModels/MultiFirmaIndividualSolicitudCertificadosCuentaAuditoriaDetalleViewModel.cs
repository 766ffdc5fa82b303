/*
 * Shows the detail of a pending audit balance certificate request that is waiting for signature.
 * Initialize sets the title from the pending item, then loads the request through
 * ICertificadoSaldoEmpresasAuditoriaManager. The result fills the bindable properties, including
 * product group names split into words, a masked charge account, commission text and the list of
 * signed signers. The commands either open web banking and close this screen, or navigate to
 * MultiFirmaIndividualFirmaViewModel with this operation's id. This screen records no analytics
 * and passes no Flat to the signing screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.CertificadoSaldoEmpresasAuditoria;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Cuentas;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument for this screen: FirmaPendiente carries the pending item, whose
    /// IdOperacion, Titulo, Subtitulo and FechaCreacion are read.
    /// </summary>
    public class MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
    }

    public class MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => false;

        public MultiFirmaIndividualSolicitudCertificadosCuentaAuditoriaDetalleViewModel() : base() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                var operacion = InputParameter?.FirmaPendiente;
                // The pending item's Titulo is used when it is non-null; otherwise the localized
                // "Title" text is used.
                Title = operacion.Titulo ?? GetLocalizedText("Title");

                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {
            // IdOperacion must parse as a GUID string; a FormatException is handled by
            // Initialize's catch.
            var response = await Mvx.IoCProvider.Resolve<ICertificadoSaldoEmpresasAuditoriaManager>().ObtenerDetalleOperacionCertificadoAuditoria(new Guid(_operacion.IdOperacion));
            if (response != null)
            {
                Subtitulo = _operacion.Subtitulo;
                UsuarioCreador = response.NombreCreador;
                FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                // FechaConsultaCertificado is nullable, so a missing date leaves
                // FechaConsultaSaldo null rather than throwing.
                FechaConsultaSaldo = response.FechaConsultaCertificado?.ToString("dd/MM/yyyy");
                ProductosSeleccionados = response.ProductosSeleccionados.ToString();

                // With a null or empty group list, HayGrupoProductos stays false and
                // GrupoProductos stays null.
                if (response.GrupoProductos != null && response.GrupoProductos.Any())
                {
                    HayGrupoProductos = true;
                    // A new collection is created on each load; the following Add calls raise
                    // collection change notifications on it.
                    GrupoProductos = [];

                    foreach (var item in response.GrupoProductos.ToList())
                    {
                        var valor = item.GrupoProductos.ToString();
                        // Inserts a space before each uppercase letter that follows a word
                        // character, so "CuentasCorrientes" becomes "Cuentas Corrientes" and "ABC"
                        // becomes "A B C".
                        GrupoProductos.Add(Regex.Replace(valor, "(\\B[A-Z])", " $1"));
                    }
                }

                // Titular shows response.NombreCreador, the same value as UsuarioCreador.
                Titular = response.NombreCreador;
                CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(response.CuentaCargo);
                // A commission of exactly zero gets no suffix; any other amount has the localized
                // "MasIVA" text appended to its formatted euro amount.
                var aplicarIVA = response.Comision == 0 ? "" : GetLocalizedText("MasIVA");
                ImporteComision = new AmountViewModel(response.Comision.ToDouble(), "€").ToString() + aplicarIVA;

                // Signed signers are mapped only when DatosFirma.DatosFirmantes is non-null and at
                // least one entry has Firmado true.
                if (response.DatosFirma.DatosFirmantes != null)
                {
                    if (response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any())
                    {
                        HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(response.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }

        /// <summary>
        /// Numbers the signers in enumeration order, starting with "Firma 1".
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            var listado = new List<DatosFirmasItemViewModel>();
            int contador = 0;
            foreach (var item in _firmas)
            {
                contador++;

                var _itemDatosFirma = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {contador}",
                    IdFirmante = item.IdFirmante,
                    FechaCreacion = item.FechaFirma
                };
                listado.Add(_itemDatosFirma);
            }

            return listado;
        }

        // Parámetros
        public string Subtitulo
        {
            get => _subtitulo;
            set => SetProperty(ref _subtitulo, value);
        }
        private string _subtitulo;

        public string UsuarioCreador
        {
            get => _usuarioCreador;
            set => SetProperty(ref _usuarioCreador, value);
        }
        private string _usuarioCreador;

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }
        private string _fechaOperacion;

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }
        private string _titular;

        public string CuentaCargo
        {
            get => _cuentaCargo;
            set => SetProperty(ref _cuentaCargo, value);
        }
        private string _cuentaCargo;

        public string ImporteComision
        {
            get => _importeComision;
            set => SetProperty(ref _importeComision, value);
        }
        private string _importeComision;

        public string FechaConsultaSaldo
        {
            get => _fechaConsultaSaldo;
            set => SetProperty(ref _fechaConsultaSaldo, value);
        }
        private string _fechaConsultaSaldo;

        /// <summary>
        /// Becomes true only when LoadDetalleInfo finds signed signers, and is never reset here.
        /// </summary>
        public bool HayFirmasCompletadas
        {
            get => _hayFirmasCompletadas;
            set => SetProperty(ref _hayFirmasCompletadas, value);
        }
        private bool _hayFirmasCompletadas;

        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
        {
            get => _listaFirmasCompletadas;
            set => SetProperty(ref _listaFirmasCompletadas, value);
        }
        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

        public bool HayGrupoProductos
        {
            get => _hayGrupoProductos;
            set => SetProperty(ref _hayGrupoProductos, value);
        }
        private bool _hayGrupoProductos;

        public System.Collections.ObjectModel.ObservableCollection<string> GrupoProductos
        {
            get => _grupoProductos;
            set => SetProperty(ref _grupoProductos, value);
        }
        private System.Collections.ObjectModel.ObservableCollection<string> _grupoProductos;

        public string ProductosSeleccionados
        {
            get => _productosSeleccionados;
            set => SetProperty(ref _productosSeleccionados, value);
        }
        private string _productosSeleccionados;

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        public IMvxAsyncCommand ConsultarBancaDigitalCommand
        {
            get
            {
                // Created lazily and cached; CanExecute always returns true.
                return _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));
            }
        }

        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The looked-up Recurso is opened as an external web address, and then this screen
                // is closed.
                var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
                Navigate(string.Empty, TipoAccion.ExternalWeb, response.Recurso);
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarPendientesCommand;
        public IMvxAsyncCommand FirmarPendientesCommand
        {
            get
            {
                return _firmarPendientesCommand ?? (_firmarPendientesCommand = new MvxAsyncCommand(async () => await ExecuteFirmarPendientesCommand(), () => CanExecuteFirmarPendientesCommand()));
            }
        }
        private async Task ExecuteFirmarPendientesCommand()
        {
            try
            {
                // Only Operaciones is set, as a one-element list with this operation's id; Flat
                // keeps its default value.
                var _parameters = new MultiFirmaIndividualFirmaViewModelArgs()
                {
                    Operaciones = [InputParameter.FirmaPendiente.IdOperacion],
                };
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(_parameters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFirmarPendientesCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation closes this view model directly.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }
    }        
}
