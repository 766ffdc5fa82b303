/*
 * Loads and shows one card transfer that is waiting for several signatures, then lets the user act
 * on it. Initialize reads the navigation argument and, when it carries a pending item,
 * LoadDetalleInfo fetches the detail by the item's id parsed as a GUID. The exact text of
 * TipoOperacion picks one of three branches; each fills the shared header, the origin or
 * destination fields for that direction, the fee, the net amount and the numbered list of
 * signatures. The commands open web banking from a configured URL and close, close leaving the
 * operation pending, or hand the id to the individual signing screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TipoAccion = TorteZa.Core.Models.TipoAccion;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail screen for a card transfer awaiting several signatures; the fields filled depend on
    /// the transfer direction in TipoOperacion.
    /// </summary>
    public class MultiFirmaTraspasosTarjetasInfoViewModel : BaseWizardViewModel<MultiFirmaTraspasosTarjetasInfoViewModelArgs>
    {

        #region Properties

        /// <summary>
        /// Copied from the navigation argument in Initialize and not changed afterwards in this
        /// class; it is set before the detail request, so it holds even when loading fails.
        /// </summary>
        private bool _esOperacionFirmada;
        public bool EsOperacionFirmada { get => _esOperacionFirmada; set => SetProperty(ref _esOperacionFirmada, value); }

        private string _subtitulo;
        public string Subtitulo { get => _subtitulo; set => SetProperty(ref _subtitulo, value); }

        private string _usuarioCreador;
        public string UsuarioCreador { get => _usuarioCreador; set => SetProperty(ref _usuarioCreador, value); }

        private string _fechaOperacion;
        public string FechaOperacion { get => _fechaOperacion; set => SetProperty(ref _fechaOperacion, value); }

        
        /// <summary>
        /// Taken from the detail's Titular, while UsuarioCreador gets the detail's Ordenante; all
        /// three branches set both.
        /// </summary>
        private string _titular;
        public string Titular { get => _titular; set => SetProperty(ref _titular, value); }

        private AmountViewModel _importe;
        public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }

        /// <summary>
        /// Comision and ImporteNeto stay null when TipoOperacion matches no branch or the detail is
        /// null; ImporteNeto is derived from the detail's Importe, while Importe itself is the list
        /// item's ImporteAmount.
        /// </summary>
        private AmountViewModel _comision;
        public AmountViewModel Comision { get => _comision; set => SetProperty(ref _comision, value); }

        private AmountViewModel _importeNeto;
        public AmountViewModel ImporteNeto { get => _importeNeto; set => SetProperty(ref _importeNeto, value); }

        /// <summary>
        /// ProductoOrigen is filled by the card to account and card to card branches, and
        /// ProductoDestino by the account to card and card to card branches, each through
        /// StringToShortOfuscadoCuentaConverter.OfuscarNumero.
        /// </summary>
        private string _productoOrigen;
        public string ProductoOrigen { get => _productoOrigen; set => SetProperty(ref _productoOrigen, value); }

        private string _productoDestino;
        public string ProductoDestino { get => _productoDestino; set => SetProperty(ref _productoDestino, value); }

        /// <summary>
        /// CuentaBeneficiario and CuentaOrigen receive the Nombre of the destination or origin, not
        /// a number, and each is set by only one branch.
        /// </summary>
        private string _cuentaBeneficiario;
        public string CuentaBeneficiario { get => _cuentaBeneficiario; set => SetProperty(ref _cuentaBeneficiario, value); }

        private string _cuentaOrigen;
        public string CuentaOrigen { get => _cuentaOrigen; set => SetProperty(ref _cuentaOrigen, value); }


        /// <summary>
        /// Both signature properties are assigned together and only when at least one firmante has
        /// Firmado set; otherwise they keep their defaults on a new instance, false and null.
        /// </summary>
        private bool _hayFirmasCompletadas;
        public bool HayFirmasCompletadas { get => _hayFirmasCompletadas; set => SetProperty(ref _hayFirmasCompletadas, value); }

        private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;
        public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get => _listaFirmasCompletadas; set => SetProperty(ref _listaFirmasCompletadas, value); }

        /// <summary>
        /// Overrides the base wizard value with false for this screen.
        /// </summary>
        public override bool UsarAspaParaCancelar => false;
        #endregion


        #region Constructor


        public MultiFirmaTraspasosTarjetasInfoViewModel()
        {

        }
        #endregion


        #region Overrides

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // Same load pattern as the recurring transfer screen: errors go to
                // HandleTalvotixError and IsBusy is always cleared in finally.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                EsOperacionFirmada = InputParameter.EsOperacionFirmada;

                // With no FirmaPendiente the request is skipped entirely and every detail field
                // keeps its default, so the screen shows only the title and the signed flag.
                var operacion = InputParameter?.FirmaPendiente;
                if (operacion != null)
                {
                    await LoadDetalleInfo(operacion);
                }

            }
            catch (Exception ex)
            {
                // The true argument and the "Client Operation" label are passed only here; the
                // commands below call HandleTalvotixError with false and no label.
                await HandleTalvotixError(ex, true, "Client Operation", "");
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Three groups of operation types fill different fields: card to account sets
        /// ProductoOrigen and CuentaBeneficiario, account to card sets ProductoDestino and
        /// CuentaOrigen, card to card sets both products. Any other type leaves every field empty.
        /// </summary>
        private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
        {

            //Traspaso Crédito-> Cuenta
            //Traspaso Prepago -> Cuenta
            if(_operacion.TipoOperacion == "DIG_Traspaso_Credito_Cuenta"  || _operacion.TipoOperacion == "DIG_Traspaso_Prepago_Cuenta") 
            {
                // new Guid throws FormatException if IdOperacion is not a GUID; Initialize's catch
                // reports it.
                var _detalle = await Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>().ObtenerDetalleOperacionTraspasosTarjetas(new Guid(_operacion.IdOperacion));

                // A null detail raises no error: no field is assigned, so the screen keeps its
                // empty defaults.
                if (_detalle != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _detalle.Ordenante;
                    // The date comes from the pending-list item, not from the fetched detail.
                    FechaOperacion  = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalle.Titular;
                    Importe = _operacion.ImporteAmount;
                    ProductoOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.Origen.Numero);
                    CuentaBeneficiario = _detalle.Destino.Nombre;
                    // The fee is always shown in euros, whatever the operation's currency.
                    Comision = new AmountViewModel(Convert.ToDouble(_detalle.Comision), "€");
                    // Net amount is the amount minus the fee, in double: an amount of 100 with a
                    // fee of 1.5 shows 98.5.
                    ImporteNeto = new AmountViewModel(_detalle.Importe.ToDouble() - Convert.ToDouble(_detalle.Comision), "€");


                    // Only Firmantes is checked for null; DatosFirmantes is then enumerated
                    // directly.
                    if (_detalle.Firmantes != null)
                    {
                        // Any stops at the first signed entry; the list is then built by filtering
                        // DatosFirmantes again, so the sequence is enumerated twice and kept in
                        // the order returned.
                        if (_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }

                }
            }
            else if(_operacion.TipoOperacion == "DIG_Traspaso_Cuenta_Credito" || _operacion.TipoOperacion == "DIG_Traspaso_Cuenta_Prepago")//Traspaso Cuenta -> Credito //Traspaso Cuenta -> Prepago 
            {
                // TipoOperacion is compared with ==, an exact, case-sensitive match; this branch
                // makes the same request as the first and differs only in the fields it fills
                // afterwards.
                var _detalle = await Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>().ObtenerDetalleOperacionTraspasosTarjetas(new Guid(_operacion.IdOperacion));

                if (_detalle != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _detalle.Ordenante;
                    FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalle.Titular;
                    Importe = _operacion.ImporteAmount;
                    // Here the destination is the card, so its number goes through OfuscarNumero,
                    // and the paying account is shown by Origen.Nombre in CuentaOrigen.
                    ProductoDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.Destino.Numero);
                    CuentaOrigen = _detalle.Origen.Nombre;
                    Comision = new AmountViewModel(Convert.ToDouble(_detalle.Comision), "€");
                    ImporteNeto = new AmountViewModel(_detalle.Importe.ToDouble() - Convert.ToDouble(_detalle.Comision), "€");

                    if (_detalle.Firmantes != null)
                    {
                        if (_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }

                }
            }
            else if (_operacion.TipoOperacion == "DIG_Traspaso_Credito_Prepago_A" 
                || _operacion.TipoOperacion == "DIG_Traspaso_Credito_Prepago_D"
                || _operacion.TipoOperacion == "DIG_Traspaso_Prepago_Credito_A" 
                || _operacion.TipoOperacion == "DIG_Traspaso_Prepago_Credito_D") //Traspaso Credito -> Prepago // Traspaso Prepago -> Credito
            {
                // Reached for the four card to card types; the _A and _D suffixes are all handled
                // identically here.
                var _detalle = await Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>().ObtenerDetalleOperacionTraspasosTarjetas(new Guid(_operacion.IdOperacion));

                if (_detalle != null)
                {
                    Subtitulo = _operacion.Subtitulo;
                    UsuarioCreador = _detalle.Ordenante;
                    FechaOperacion = _operacion.FechaCreacion.ToString("dd/MM/yyyy HH:mm");
                    Titular = _detalle.Titular;
                    Importe = _operacion.ImporteAmount;
                    // Both ends are cards, so both numbers go through OfuscarNumero and neither
                    // CuentaOrigen nor CuentaBeneficiario is set.
                    ProductoOrigen = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.Origen.Numero);
                    ProductoDestino = StringToShortOfuscadoCuentaConverter.OfuscarNumero(_detalle.Destino.Numero);
                    Comision = new AmountViewModel(Convert.ToDouble(_detalle.Comision), "€");
                    ImporteNeto = new AmountViewModel(_detalle.Importe.ToDouble() - Convert.ToDouble(_detalle.Comision), "€");

                    if (_detalle.Firmantes != null)
                    {
                        if (_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any())
                        {
                            HayFirmasCompletadas = true;
                            ListaFirmasCompletadas = MappingDatosFirmantes(_detalle.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Numbers signed entries from 1 in enumeration order, for example two signatures give
        /// "Firma 1" and "Firma 2".
        /// </summary>
        private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante> _firmas)
        {
            // The list is created before the loop, so an empty sequence returns an empty list
            // rather than null; callers only reach here after Any found a signed entry.
            var result = new List<DatosFirmasItemViewModel>();
            int contador = 0;

            foreach (var firma in _firmas)
            {
                // Incrementing before building the label makes numbering start at 1, and since
                // callers pass the filtered sequence the number counts signed entries only:
                // firmantes signed, unsigned, signed give Firma 1 and Firma 2.
                contador++;
                // FechaCreacion on the item holds the signer's FechaFirma, and IdFirmante is
                // copied as is; no name lookup is made.
                var datosFirmaViewModel = new DatosFirmasItemViewModel
                {
                    NumFirma = $"Firma {contador}",
                    IdFirmante = firma.IdFirmante,
                    FechaCreacion = firma.FechaFirma
                };

                result.Add(datosFirmaViewModel);
            }

            return result;
        }

        #endregion


        #region Commands

        private IMvxAsyncCommand _consultarBancaDigitalCommand;
        /// <summary>
        /// Each command is created on first read and cached in its backing field, so every binding
        /// receives the same instance.
        /// </summary>
        public IMvxAsyncCommand ConsultarBancaDigitalCommand =>
            _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), CanExecuteConsultarBancaDigitalCommand));

        /// <summary>
        /// Opens the web banking base URL taken from configuration, then closes this screen.
        /// </summary>
        private async Task ExecuteConsultarBancaDigitalCommand()
        {
            try
            {
                // The resource key is a fixed string; if ObtenerRecurso throws, Navigate and Close
                // are skipped and the error is reported with the screen still open.
                var configResponse = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");

                // Navigate is called without await and before Close, so the external page is
                // requested first and this screen closes right after.
                Navigate(string.Empty, TipoAccion.ExternalWeb, configResponse.Recurso);

                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Returns true unconditionally, so the view never disables this command; the other two
        /// CanExecute methods behave the same.
        /// </summary>
        private bool CanExecuteConsultarBancaDigitalCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _dejarPendienteCommand;
        public IMvxAsyncCommand DejarPendienteCommand =>
            _dejarPendienteCommand ?? (_dejarPendienteCommand = new MvxAsyncCommand(async () => await ExecuteDejarPendienteCommand(), CanExecuteDejarPendienteCommand));

        /// <summary>
        /// Leaving the operation pending sends nothing; this only closes the screen and reports any
        /// navigation error.
        /// </summary>
        private async Task ExecuteDejarPendienteCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }


        private bool CanExecuteDejarPendienteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand =>
            _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand));

        /// <summary>
        /// Passes only this operation's id, as a one-element list, to the signing screen.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                // InputParameter.FirmaPendiente is read again here rather than from a stored copy,
                // so it has to be non-null; otherwise the NullReferenceException lands in the
                // catch.
                var operacionesList = new List<string>
                {
                    InputParameter.FirmaPendiente.IdOperacion
                };

                var args = new MultiFirmaIndividualFirmaViewModelArgs
                {
                    Operaciones = operacionesList
                };

                // This screen stays open once the signing screen is shown; nothing here closes it
                // or refreshes the signed list.
                await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }


        private bool CanExecuteFirmarCommand()
        {
            return true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Back calls Close directly with no try/catch, so unlike the commands any error from
        /// closing propagates to the caller.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.Close(this);
        }

        #endregion
    }
}
