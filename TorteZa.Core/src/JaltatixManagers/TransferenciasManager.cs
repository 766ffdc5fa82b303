/*
 * Wraps the bank's transfer and account services for the app and keeps the filter used when
 * listing transfer movements. Each public async method resolves its service from the MvvmCross
 * container at call time and runs the call through the cache service. Countries are the one call
 * stored in the cache; every other call fetches fresh. Signing flows come in three steps per
 * transfer kind: start, finish and leave pending. Start results are wrapped in
 * OperacionFirmaIniciar, and finish requests are built from OperacionFirmaFinalizar. Reset must
 * run before the filter methods or GetMovimientosAgrupadosFecha, because the constructor leaves
 * the filter state null.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using System;
using TorteZa.Core.ViewModels;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Cuenta = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.Cuenta;
using TipoMovimiento = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoMovimiento;

namespace TorteZa.Core.JaltatixManagers
{
    /// <summary>
    /// Fetches and validates data for transfers, runs the sign flows for each transfer kind, and
    /// turns listed movements into date groups for the view.
    /// </summary>
    public class TransferenciasManager : ITransferenciasManager
    {
        /// <summary>
        /// Every remote call goes through this, either with a cached entry or as a fresh fetch.
        /// </summary>
        private readonly ICacheService _cacheService;
        /// <summary>
        /// Holds the filter chosen on the transfer search screen. It stays null until Reset is
        /// called, and Reset swaps in a new empty State.
        /// </summary>
        private State _currentState;


        /// <summary>
        /// Only the cache service is injected. Each method resolves the transfer or account service
        /// itself when it is called.
        /// </summary>
        public TransferenciasManager(ICacheService cacheService)
        {
            _cacheService = cacheService;
        }

        /// <summary>
        /// Sends the IBAN to the transfer service and returns its validation response as-is,
        /// without caching it.
        /// </summary>
        public async Task<ValidarIbanResponse> ValidarIban(string iban)
        {
            // The service is resolved on each call, so this method uses whatever is registered in
            // the container at that moment.
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ValidarIbanResponse>(
                () => transferenciasService.ValidarIban(iban));

            return result;
        }
        /// <summary>
        /// Works like ValidarIban, but for an account number instead of an IBAN.
        /// </summary>
        public async Task<ValidarCuentaResponse> ValidarCuenta(string cuenta)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ValidarCuentaResponse>(
                () => transferenciasService.ValidarCuenta(cuenta));

            return result;
        }
        /// <summary>
        /// Unlike most methods here, this one validates the BIC through the account service rather
        /// than the transfer service.
        /// </summary>
        public async Task<ValidarBicCuentaResponse> ValidarBic(string bic)
        {
            var cuentasService = Mvx.IoCProvider.Resolve<ICuentasJaltatixService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ValidarBicCuentaResponse>(
                () => cuentasService.ValidarBic(bic));

            return result;
        }
        /// <summary>
        /// Fetches the detail of one transfer movement by its operation id. The detail of a
        /// cancelled one comes from the next method.
        /// </summary>
        public async Task<GetDetalleMovimientoTransferenciaResponse> GetDetalleMovimientoTransferencia(string idOperacion)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<GetDetalleMovimientoTransferenciaResponse>(
                () => transferenciasService.GetDetalleMovimientoTransferencia(idOperacion));

            return result;
        }
        /// <summary>
        /// Same fetch as the method above, for the cancelled-transfer detail endpoint.
        /// </summary>
        public async Task<GetDetalleMovimientoTransferenciaAnuladaResponse> GetDetalleMovimientoTransferenciaAnulada(string idOperacion)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<GetDetalleMovimientoTransferenciaAnuladaResponse>(
                () => transferenciasService.GetDetalleMovimientoTransferenciaAnulada(idOperacion));

            return result;
        }
        /// <summary>
        /// Copies any stored filter into the caller's request before sending it, so the request
        /// object is changed in place.
        /// </summary>
        public async Task<GetMovimientosResponse> GetMovimientos(GetMovimientosRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            // Guarded for null here, so listing works even before Reset. With no state or no
            // filter, the request goes out as the caller built it.
            if (this._currentState != null && this._currentState.FiltroAplicado != null)
            {
                // Amount bounds are copied only when the filter text is not empty. An empty bound
                // leaves any value the caller already put on the request.
                if(!String.IsNullOrEmpty(_currentState?.FiltroAplicado?.ImporteHasta))
                {
                    request.ImporteMaximo = _currentState.FiltroAplicado.ImporteHasta.ToDecimal();
                }
                if (!String.IsNullOrEmpty(_currentState?.FiltroAplicado?.ImporteDesde))
                {
                    request.ImporteMinimo= _currentState.FiltroAplicado.ImporteDesde.ToDecimal();
                }
                // Both dates are copied whenever a filter exists, even when they are unset. They
                // replace whatever dates the request already had.
                request.FechaDesde = _currentState.FiltroAplicado.FechaDesde;
                request.FechaHasta = _currentState.FiltroAplicado.FechaHasta;
            }

            // Always a fresh fetch, so a changed filter takes effect on the next call.
            var result = await _cacheService.GetDataNoCacheJaltatix<GetMovimientosResponse>(
                () => transferenciasService.GetMovimientos(request));

            return result;
        }        
        /// <summary>
        /// Fetches the movements that can still be cancelled. No stored filter is applied here.
        /// </summary>
        public async Task<GetMovimientosResponse> GetMovimientosAnulables(GetMovimientosAnulablesRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<GetMovimientosResponse>(
                () => transferenciasService.GetMovimientosAnulables(request));

            return result;
        }

        /// <summary>
        /// Turns raw movements into view-model groups keyed by day and month, newest first, and
        /// marks where each group ends and where a date should show. The method is async but does
        /// no awaiting.
        /// </summary>
        public async Task<IList<MovimientoTransferenciaGroup>> GetMovimientosAgrupadosFecha(IEnumerable<OperacionMovimientoListadoDto> movimientos)
        {
            // Filtering by type runs only for a non-empty list and a stored filter. This reads
            // _currentState without a null check, so Reset must have run first.
            if (movimientos != null && movimientos.Count() > 0 && _currentState.FiltroAplicado != null)
            {
                movimientos = GetMovimientosFiltros(movimientos);
            }

            // The current culture sets how month names are written in the group keys further down.
            var _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();

            var grupoTransferenciasFecha = new List<MovimientoTransferenciaGroup>();

            var listadoMovimientos = new List<ConsultaTransferenciasMovimientoViewModel>();

            if (movimientos != null && movimientos.Count() > 0)
            {
                // Maps each DTO to a row. An EstadoOperacion whose text is "a" in any case becomes
                // "Aceptada"; other states keep their enum text. The amount goes through double
                // for AmountViewModel.
                listadoMovimientos = movimientos.Select(t => new ConsultaTransferenciasMovimientoViewModel()
                {
                    NumeroOperacion = t.IdOperacion.ToString(),
                    Beneficiario = t.IbanBeneficiario,
                    Estado = t.EstadoOperacion.ToString().ToLower() == "a" ? "Aceptada" : t.EstadoOperacion.ToString(),
                    FechaOperacion = t.FechaCreacion,
                    Importe = new AmountViewModel(Convert.ToDouble(t.Importe), t.MonedaCargo),
                    TipoTransferencia = t.TipoMovimiento.ToString(),
                    AnulacionFinalizada = t.AnulacionFinalizada,
                    TipoOperacionMovimiento = t.TipoOperacionMovimiento,
                    IsSelected = false,

                }).ToList();
            }

            // Sets the label shown for each row from its movement type. A type not matched here
            // leaves the label unset.
            foreach (ConsultaTransferenciasMovimientoViewModel transferencia in listadoMovimientos)
            {
                // TipoTransferencia holds the enum name as text, so each test compares it against
                // the ToString of an enum value.
                if (transferencia.TipoTransferencia == TipoMovimiento.TransferenciaInmediata.ToString())
                {
                    transferencia.TipoTransferenciaString = "Transferencia Inmediata";
                }
                else if (transferencia.TipoTransferencia == TipoMovimiento.TransferenciaSepa.ToString() &&
                         transferencia.TipoOperacionMovimiento == TipoOperacionMovimiento.Anulacion)
                {
                    // This cancellation case must come before the plain SEPA branch. Otherwise a
                    // SEPA cancellation would get the standard-transfer label.
                    transferencia.TipoTransferenciaString = "Anulación de transferencia Estándar";
                }
                else if (transferencia.TipoTransferencia == TipoMovimiento.TransferenciaSepa.ToString())
                {
                    // A SEPA transfer that was later cancelled is shown with the combined
                    // "Estándar/Anulada" label.
                    transferencia.TipoTransferenciaString = transferencia.AnulacionFinalizada
                        ? "Transferencia Estándar/Anulada"
                        : "Transferencia Estándar";
                }
                else if (transferencia.TipoTransferencia == TipoMovimiento.TransferenciaUrgente.ToString())
                {
                    transferencia.TipoTransferenciaString = "Transferencia Urgente";
                }
                else if (transferencia.TipoTransferencia == TipoMovimiento.TransferenciaInternacional.ToString())
                {
                    transferencia.TipoTransferenciaString = "Transferencia Internacional";
                }
                else if (transferencia.TipoTransferencia == TipoMovimiento.Traspaso.ToString())
                {
                    transferencia.TipoTransferenciaString = "Traspaso";
                }
            }

            // Sorts newest first and groups by day and month written in the current culture. Dots
            // are dropped and the text is upper-cased, so an abbreviation such as "ene." becomes
            // "ENE". The key carries no year, so the same day and month of different years fall
            // into one group.
            var moves = listadoMovimientos
                .OrderByDescending(mov => mov.FechaOperacion)
                .GroupBy(mov => mov.FechaOperacion
                .ToString("dd MMM", new CultureInfo(_localizationService.GetCurrentCulture()))
                .Replace(".", "")
                .ToUpper())
                .ToList();

            // Gives each group an index in display order, starting at 0.
            int count = 0;
            foreach (var group in moves)
            {
                // The groups keep the descending order, so group 0 is the most recent day.
                var item = new MovimientoTransferenciaGroup((count++), group.Key, group);
                grupoTransferenciasFecha.Add(item);

                // Inside a group the rows are newest first, so the last row flagged here is the
                // oldest one in that group.
                item.Last().UltimoDelMes = true;

                //Día
                var graphGrupos = item.GroupBy(g => g.FechaOperacion.Day)
                .ToList();

                // Only the first row of each day is flagged to show the date. A group's rows
                // already share a day, so in practice this flags the group's first, newest row.
                graphGrupos.ForEach(grp => grp.First().MostrarFecha = true);
            }

            return grupoTransferenciasFecha;
        }

        /// <summary>
        /// Narrows the movements by the three type switches in the stored filter. A null switch
        /// counts as off.
        /// </summary>
        private IList<OperacionMovimientoListadoDto> GetMovimientosFiltros(IEnumerable<OperacionMovimientoListadoDto> movimientos)
        {
            // The three flags start false and are set only when the matching nullable switch holds
            // true.
            bool traspasos = false; bool transferencias = false; bool transfInmediatas = false;


            if(_currentState.FiltroAplicado.TraspasosSeleccionado.HasValue)
            {
                if(_currentState.FiltroAplicado.TraspasosSeleccionado.Value)
                {
                    traspasos= true;
                }
            }
            if (_currentState.FiltroAplicado.TransferenciasSeleccionado.HasValue)
            {
                if (_currentState.FiltroAplicado.TransferenciasSeleccionado.Value)
                {
                    transferencias = true;
                }
            }
            if (_currentState.FiltroAplicado.TransferenciasInmediatasSeleccionado.HasValue)
            {
                if (_currentState.FiltroAplicado.TransferenciasInmediatasSeleccionado.Value)
                {
                    transfInmediatas = true;
                }
            }

            // One branch for each mix of switches. With all three on, no branch matches and the
            // list is returned unfiltered.
            if(traspasos==true && transferencias==false && transfInmediatas==false)
            {
                movimientos = movimientos.Where(m => m.TipoMovimiento == TipoMovimiento.Traspaso).ToList();
            }
            else if (traspasos == false && transferencias == true && transfInmediatas == false)
            {
                // "Transferencias" means international, SEPA and urgent transfers, but not
                // immediate transfers or internal moves (traspasos).
                movimientos = movimientos.Where(m => m.TipoMovimiento == TipoMovimiento.TransferenciaInternacional||
                                                 m.TipoMovimiento == TipoMovimiento.TransferenciaSepa ||
                                                 m.TipoMovimiento == TipoMovimiento.TransferenciaUrgente).ToList();
            }
            else if (traspasos == false && transferencias == false && transfInmediatas == true)
            {
                movimientos = movimientos.Where(m => m.TipoMovimiento == TipoMovimiento.TransferenciaInmediata).ToList();
            }
            else if (traspasos == false && transferencias == true && transfInmediatas == true)
            {
                // Branches written with != keep every type except the one named. This includes any
                // types outside the five listed, while the == branches keep only the types they
                // name.
                movimientos = movimientos.Where(m => m.TipoMovimiento != TipoMovimiento.Traspaso).ToList();
            }
            else if (traspasos == true && transferencias == true && transfInmediatas == false)
            {
                movimientos = movimientos.Where(m => m.TipoMovimiento != TipoMovimiento.TransferenciaInmediata).ToList();
            }
            else if (traspasos == true && transferencias == false && transfInmediatas == true)
            {
                movimientos = movimientos.Where(m => m.TipoMovimiento == TipoMovimiento.Traspaso || m.TipoMovimiento == TipoMovimiento.TransferenciaInmediata).ToList();
            }
            else if (traspasos == false && transferencias == false && transfInmediatas == false)
            {
                movimientos = movimientos.Where(m => m.TipoMovimiento != TipoMovimiento.TransferenciaInternacional ||
                                                 m.TipoMovimiento != TipoMovimiento.TransferenciaSepa||
                                                 m.TipoMovimiento != TipoMovimiento.TransferenciaUrgente||
                                                 m.TipoMovimiento != TipoMovimiento.Traspaso||
                                                 m.TipoMovimiento != TipoMovimiento.TransferenciaInmediata).ToList();
            }
            // Always hands back a new list, even when no branch applied.
            return movimientos.ToList();

        }

        /// <summary>
        /// Asks the service to simulate a transfer and returns the result without caching. The V2
        /// variant below uses its own request type but returns the same response type.
        /// </summary>
        public async Task<SimulacionesResponse> GetSimulaciones(SimulacionesRequest request)
        {
            var transferenciaService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<SimulacionesResponse>(() => transferenciaService.GetSimulaciones(request));
            return result;
        }

        /// <summary>
        /// Same flow as GetSimulaciones, sent to the V2 endpoint with a V2 request.
        /// </summary>
        public async Task<SimulacionesResponse> GetSimulacionesV2(SimulacionesV2Request request)
        {
            var transferenciaService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<SimulacionesResponse>(() => transferenciaService.GetSimulacionesV2(request));
            return result;
        }

        /// <summary>
        /// Simulates an international transfer. Its V2 counterpart follows and returns the same
        /// response type.
        /// </summary>
        public async Task<SimulacionInternacionalResponse> GetSimulacionInternacional(SimulacionInternacionalRequest request)
        {
            var transferenciaService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<SimulacionInternacionalResponse>(() => transferenciaService.GetSimulacionTransferenciaInternacional(request));
            return result;
        }

        public async Task<SimulacionInternacionalResponse> GetSimulacionInternacionalV2(SimulacionInternacionalV2Request request)
        {
            var transferenciaService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<SimulacionInternacionalResponse>(() => transferenciaService.GetSimulacionTransferenciaInternacionalV2(request));
            return result;
        }

        /// <summary>
        /// Fetches the receipt of a transfer by its Guid. The next method fetches the receipt meant
        /// for the recipient of the same transfer.
        /// </summary>
        public async Task<ConsultaJustificanteTransferenciaResponse> ConsultaJustificanteTransferencia(Guid idTransferencia)
        {
            var transferenciaService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<ConsultaJustificanteTransferenciaResponse>(() => transferenciaService.ConsultaJustificanteTransferencia(idTransferencia));

            return result;
        }

        public async Task<ConsultaJustificanteDestinatarioTransferenciaResponse> ConsultaJustificanteDestinatarioTransferencia(Guid idTransferencia)
        {
            var transferenciaService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<ConsultaJustificanteDestinatarioTransferenciaResponse>(() => transferenciaService.ConsultaJustificanteDestinatarioTransferencia(idTransferencia));

            return result;
        }


        /// <summary>
        /// First step of signing a SEPA transfer. It starts the operation on the server and wraps
        /// the reply in the type that the signing screens use.
        /// </summary>
        public async Task<OperacionFirmaIniciar> IniciarTransferenciaSepa(IniciarTransferenciaBaseRequest<OperacionTransferenciaSepa> request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<TransferenciaSepaIniciarResponse>(() => transferenciasService.IniciarTransferenciaSepa(request));

            // OperacionFirmaIniciar is built from each kind's start response. This gives every
            // transfer kind the same start result.
            var response = new OperacionFirmaIniciar(result);
            return response;
        }

        /// <summary>
        /// Second step: turns the signing data collected after the start step into the service
        /// request and completes the SEPA transfer.
        /// </summary>
        public async Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaSepa(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            // The conversion runs before the call, outside the cache wrapper.
            var request = operacionFirmaFinalizar.ToServiceRequest();
            var result = await _cacheService.GetDataNoCacheJaltatix<FinalizarBaseTransferenciaResponse>(() => transferenciasService.FinalizarTransferenciaSepa(request));
            return result;
        }

        /// <summary>
        /// Alternative ending for a started SEPA transfer: it stays pending for later signing
        /// instead of being completed now.
        /// </summary>
        public async Task<DejarFirmaPendienteSepaResponse> DejarPendienteTransferenciaSepa(DejarFirmaPendienteSepaRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<DejarFirmaPendienteSepaResponse>(() => transferenciasService.DejarPendienteTransferenciaSepa(request));
            return result;
        }

        /// <summary>
        /// Same start, finish and leave-pending steps as SEPA, for immediate transfers. Their
        /// finish response has its own type rather than the shared base response.
        /// </summary>
        public async Task<OperacionFirmaIniciar> IniciarTransferenciaInmediata(IniciarTransferenciaBaseRequest<OperacionTransferenciaInmediata> request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<TransferenciaInmediataIniciarResponse>(() => transferenciasService.IniciarTransferenciaInmediata(request));
            var response = new OperacionFirmaIniciar(result);
            return response;
        }

        public async Task<TransferenciaInmediataFinalizarResponse> FinalizarTransferenciaInmediata(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var request = operacionFirmaFinalizar.ToServiceRequest();
            var result = await _cacheService.GetDataNoCacheJaltatix<TransferenciaInmediataFinalizarResponse>(() => transferenciasService.FinalizarTransferenciaInmediata(request));
            return result;
        }

        public async Task<DejarPendienteTransferenciaInmediataResponse> DejarPendienteTransferenciaInmediata(DejarPendienteTransferenciaInmediataRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<DejarPendienteTransferenciaInmediataResponse>(() => transferenciasService.DejarPendienteTransferenciaInmediata(request));
            return result;
        }

        /// <summary>
        /// Start, finish and leave-pending steps for Omf transfers, built the same way as the SEPA
        /// ones.
        /// </summary>
        public async Task<OperacionFirmaIniciar> IniciarTransferenciaOmf(IniciarTransferenciaBaseRequest<OperacionTransferenciaOmf> request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<TransferenciaOmfIniciarResponse>(() => transferenciasService.IniciarTransferenciaOmf(request));

            var response = new OperacionFirmaIniciar(result);
            return response;
        }

        public async Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaOmf(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var request = operacionFirmaFinalizar.ToServiceRequest();
            var result = await _cacheService.GetDataNoCacheJaltatix<FinalizarBaseTransferenciaResponse>(() => transferenciasService.FinalizarTransferenciaOmf(request));
            return result;
        }

        public async Task<DejarPendienteTransferenciaOmfResponse> DejarPendienteTransferenciaOmf(DejarPendienteTransferenciaOmfRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<DejarPendienteTransferenciaOmfResponse>(() => transferenciasService.DejarPendienteTransferenciaOmf(request));
            return result;
        }

        /// <summary>
        /// Start, finish and leave-pending steps for international transfers. The pending step uses
        /// its own signing request and response types.
        /// </summary>
        public async Task<OperacionFirmaIniciar> IniciarTransferenciaInternacional(IniciarTransferenciaBaseRequest<OperacionTransferenciaInternacional> request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<TransferenciaInternacionalIniciarResponse>(() => transferenciasService.IniciarTransferenciaInternacional(request));

            var response = new OperacionFirmaIniciar(result);
            return response;
        }

        public async Task<FinalizarBaseTransferenciaResponse> FinalizarTransferenciaInternacional(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var request = operacionFirmaFinalizar.ToServiceRequest();
            var result = await _cacheService.GetDataNoCacheJaltatix<FinalizarBaseTransferenciaResponse>(() => transferenciasService.FinalizarTransferenciaInternacional(request));
            return result;
        }

        public async Task<DejarPendienteTransferenciaInternacionalFirmaResponse> DejarPendienteTransferenciaInternacional(DejarPendienteTransferenciaInternacionalFirmaRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<DejarPendienteTransferenciaInternacionalFirmaResponse>(() => transferenciasService.DejarPendienteTransferenciaInternacional(request));
            return result;
        }

        /// <summary>
        /// The only cached call in this class. Countries are stored under a fixed file name for the
        /// period set by Constants.CACHE_ONE_WEEK.
        /// </summary>
        public async Task<GetPaisesResponse> GetPaises()
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            // While the cached entry is within that period it is returned, and the service is
            // called only to fill or refresh it.
            var result = await _cacheService.GetDataCacheJaltatix<GetPaisesResponse>(
                    "transferencia_paises.txt",
                    Constants.CACHE_ONE_WEEK,
                    () => transferenciasService.GetPaises(),
                    false);

            return result;
        }

        /// <summary>
        /// Builds an ISO code to name map for a country picker. The map keeps the order of the list
        /// it is given.
        /// </summary>
        public Dictionary<string, string> GetListadoPaises(IList<Pais> paises, string defValue)
        {
            Dictionary<string, string> items = new();

            // On Android the default text is added first as both key and value, so it is the
            // picker's first entry.
            if (App.IsAndroid())
            {
                items.Add(defValue, defValue);
            }

            // Dictionary.Add throws on a repeated key. A country list with a repeated ISO code, or
            // one whose code equals defValue on Android, would throw ArgumentException here.
            foreach (var pais in paises)
            {
                items.Add(pais.CodigoIso, pais.Nombre);
            }

            return items;
        }

        /// <summary>
        /// Fetches the account holders through the account service rather than the transfer
        /// service.
        /// </summary>
        public async Task<GetTitularesCuentaResponse> GetTitularesCuenta(string cuenta)
        {
            var cuentasService = Mvx.IoCProvider.Resolve<ICuentasJaltatixService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<GetTitularesCuentaResponse>(
                    () => cuentasService.GetTitularesCuenta(cuenta));

            return result;
        }

        /// <summary>
        /// Builds a holder code to name map for a picker, with the same Android default entry as
        /// GetListadoPaises.
        /// </summary>
        public Dictionary<string, string> GetListadoTitulares(IList<TitularDetalle> titulares, string defValue)
        {
            Dictionary<string, string> items = new();

            if (App.IsAndroid())
            {
                items.Add(defValue, defValue);
            }

            foreach (var titular in titulares)
            {
                // Repeated codes are skipped rather than thrown, so the first holder with a code
                // keeps its name. A code equal to defValue on Android is skipped too.
                if (!items.ContainsKey(titular.Codigo))
                {
                    items.Add(titular.Codigo, titular.Nombre);
                }
            }

            return items;
        }

        /// <summary>
        /// Cancelling a transfer is signed like a transfer. The start here returns an
        /// OperacionFirmaIniciar built from the generic start response.
        /// </summary>
        public async Task<OperacionFirmaIniciar> IniciarAnularTransferencia(AnularTransferenciaIniciarRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<IniciarOperacionResponse>(() => transferenciasService.IniciarAnularTransferencia(request));

            var response = new OperacionFirmaIniciar(result);
            return response;
        }

        /// <summary>
        /// Completes a cancellation that was started and signed, using the request built from the
        /// signing data.
        /// </summary>
        public async Task<AnularTransferenciaFinalizarResponse> FinalizarAnularTransferencia(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var request = operacionFirmaFinalizar.ToServiceRequest();

            var result = await _cacheService.GetDataNoCacheJaltatix<AnularTransferenciaFinalizarResponse>(() => transferenciasService.FinalizarAnularTransferencia(request));

            return result;
        }

        /// <summary>
        /// Fetches the receipt for a cancelled transfer by its operation Guid.
        /// </summary>
        public async Task<ConsultaJustificanteTransferenciaAnuladaResponse> ConsultaJustificanteTransferenciaAnulada(Guid idOperacion)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ConsultaJustificanteTransferenciaAnuladaResponse>(() => transferenciasService.ConsultaJustificanteTransferenciaAnulada(idOperacion));

            return result;
        }

        /// <summary>
        /// Leaves a started cancellation pending instead of completing it.
        /// </summary>
        public async Task<DejarPendienteAnularTransferenciaResponse> DejarPendienteAnularTransferencia(DejarPendienteAnularTransferenciaRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();
            var result = await _cacheService.GetDataNoCacheJaltatix<DejarPendienteAnularTransferenciaResponse>(() => transferenciasService.DejarPendienteAnularTransferencia(request));
            return result;
        }

        /// <summary>
        /// Discards any saved filter by putting a new empty State in place. This must run before
        /// GetFiltrosAplicados, GuardarFiltro or GetMovimientosAgrupadosFecha.
        /// </summary>
        public void Reset()
        {
            _currentState = new State();
        }

        /// <summary>
        /// Creates an empty filter on first use, so callers never get null. Changes the caller
        /// makes to the returned object are seen by later listing calls.
        /// </summary>
        public FiltroConsultaTransferencias GetFiltrosAplicados()
        {
            if(this._currentState.FiltroAplicado == null)
            {
                this._currentState.FiltroAplicado = new FiltroConsultaTransferencias();
            }
            return this._currentState.FiltroAplicado;
        }
        /// <summary>
        /// Stores the filter object as given, so a later GetMovimientos call copies its amounts and
        /// dates. A null here turns filtering off again.
        /// </summary>
        public void GuardarFiltro(FiltroConsultaTransferencias filtro)
        {
            this._currentState.FiltroAplicado = filtro;
        }

        /// <summary>
        /// Sends a VoP validation request and returns the response without caching.
        /// </summary>
        public async Task<ValidarVopResponse> ValidarVop(ValidarVopRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ValidarVopResponse>(
                () => transferenciasService.ValidarVop(request));

            return result;
        }

        public async Task<GetPropositosResponse> GetPropositos(GetPropositosRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<GetPropositosResponse>(
                () => transferenciasService.GetPropositos(request));

            return result;
        }

        /// <summary>
        /// Asks the service whether the transfer may duplicate an earlier one, and returns its
        /// answer as-is.
        /// </summary>
        public async Task<ValidarDuplicidadResponse> ValidarDuplicidad(ValidarDuplicidadRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ValidarDuplicidadResponse>(
                () => transferenciasService.ValidarDuplicidad(request));

            return result;
        }


        /// <summary>
        /// Looks up the BIC for an IBAN through the transfer service. ValidarBic above uses the
        /// account service instead.
        /// </summary>
        public async Task<ObtenerBicResponse> ObtenerBic(string iban)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ObtenerBicResponse>(
                () => transferenciasService.ObtenerBic(iban));

            return result;
        }

        /// <summary>
        /// Runs the service's laundering check for a transfer and returns its response.
        /// </summary>
        public async Task<ControlBlanqueoTransferenciaResponse> ControlBlanqueoTransferencia(ControlBlanqueoTransferenciaRequest request)
        {
            var transferenciasService = Mvx.IoCProvider.Resolve<ITransferenciasService>();

            var result = await _cacheService.GetDataNoCacheJaltatix<ControlBlanqueoTransferenciaResponse>(
                () => transferenciasService.ControlBlanqueoTransferencia(request));

            return result;
        }

        /// <summary>
        /// Holder for the per-session listing state. Reset replaces it as a whole rather than
        /// clearing its fields.
        /// </summary>
        private class State
        {
            public FiltroConsultaTransferencias FiltroAplicado { get; set; }
        }
    }
}
