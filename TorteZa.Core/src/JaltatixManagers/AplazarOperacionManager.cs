/*
 * Carries one account movement through the steps of turning it into a loan, keeping everything in
 * a single private State object that each step fills and later steps read. Callers must initialise
 * from a movement first, then query conditions, choose a term to simulate, then build the
 * pre-signature data and download documents. After signing, they pass in the signing result so the
 * signed summary can be built and the new loan renamed. Each initialisation discards the previous
 * state, so one instance tracks only one deferral at a time.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Localization;

namespace TorteZa.Core.JaltatixManagers
{
    public class AplazarOperacionManager : IAplazarOperacionManager
    {
        private readonly ICacheService _cacheService;
        private readonly IPerfiladoManager _perfiladoManager;
        private readonly IPrestamosIberManager _prestamosManager;
        /// <summary>
        /// Replaced as a whole by Reset; its members stay null until the matching step has run, so
        /// calling a step out of order fails on a null member.
        /// </summary>
        private State _currentState;

        public AplazarOperacionManager(IPerfiladoManager perfiladoManager, IPrestamosIberManager prestamosManager)
        {
            // Resolved from the MvvmCross container rather than passed in like the two managers.
            _cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
            _perfiladoManager = perfiladoManager;
            _prestamosManager = prestamosManager;
            // Ensures _currentState is never null, even before any initialisation.
            Reset();
        }

        private void Reset()
        {
            _currentState = new State();
        }

        public void InicializacionAplazamiento(Movimiento movimiento, Producto cuenta)
        {
            // Runs before validation, so even a call that throws clears any earlier deferral.
            Reset();
            if (movimiento == null || cuenta == null)
            {
                // Thrown for either null argument, always with the parameter name movimiento.
                throw new ArgumentNullException(nameof(movimiento));
            }

            // FechaOperacion is set to today's date rather than taken from the movement, and
            // Importe keeps its sign; later steps take its absolute value.
            _currentState.OperacionOriginal = new DatosOperacionOriginalAplazamiento()
            {
                NombreCuenta = cuenta.Alias,
                NumeroCuenta = cuenta.IBAN.ToTalvotixIbanFormat(),
                Concepto = movimiento.Concepto,
                FechaOperacion = DateTime.Today,
                Importe = movimiento.Importe,
                Moneda = movimiento.Moneda
            };
        }

        /// <summary>
        /// Same as the other overload, but with the account alias and IBAN passed as strings.
        /// </summary>
        public void InicializacionAplazamiento(Movimiento movimiento, string alias, string iban)
        {
            Reset();
            // Empty strings are rejected as well as nulls.
            if (movimiento == null || string.IsNullOrEmpty(alias) || string.IsNullOrEmpty(iban))
            {
                throw new ArgumentNullException(nameof(movimiento));
            }

            _currentState.OperacionOriginal = new DatosOperacionOriginalAplazamiento()
            {
                NombreCuenta = alias,
                NumeroCuenta = iban.ToTalvotixIbanFormat(),
                Concepto = movimiento.Concepto,
                FechaOperacion = DateTime.Today,
                Importe = movimiento.Importe,
                Moneda = movimiento.Moneda
            };
        }

        /// <summary>
        /// Returns null both when no terms are offered and when any call to the loans manager
        /// throws.
        /// </summary>
        public async Task<CondicionesAplazamiento> GetCondicionesPrestamo()
        {
            // Obtenemos el valor absoluto porque el importe original puede ser un cargo en cuenta (negativo)
            var importe = Math.Abs(_currentState.OperacionOriginal.Importe);
            // Uses the absolute amount, so a charge of -150 is evaluated as a request for 150.
            try
            {
                // The scoring is fetched first because it is needed to pick the rate band for this
                // amount.
                var scoring = await _prestamosManager.ObtenerScoringAplazarMovimiento();
                var plazos = await _prestamosManager.GetPlazosAplazarMovimiento(importe);
                if (plazos != null && plazos.Any())
                {
                    var tramo = _prestamosManager.ObtenerTramoAplazarMovimiento(importe, scoring);

                    // Stored only on success, so GetOpcionesPlazos returns null whenever
                    // conditions could not be obtained.
                    _currentState.PlazosMeses = plazos;

                    // The maximum term is the largest offered term, e.g. offered terms {3, 6, 12}
                    // give MaximoMeses 12. Maximum amount and interest come from the selected
                    // band, and the currency is fixed to the euro sign.
                    return new CondicionesAplazamiento()
                    {
                        MaximoMeses = plazos.Max(),
                        MaximoImporte = Convert.ToDouble(tramo.ImporteHasta),
                        Moneda = "€",
                        Interes = Convert.ToDouble(tramo.TipoInteres),
                    };
                }
            }
            catch 
            {
                //No hacemos nada, devolvemos null
            }
            return null;
        }

        public async Task<DatosOperacionOriginalAplazamiento> GetDatosOperacionOriginal()
        {
            // No I/O; this wraps the value stored at initialisation in a completed task.
            return await Task.FromResult(_currentState.OperacionOriginal);
        }

        public async Task<System.Collections.Generic.IEnumerable<int>> GetOpcionesPlazos()
        {
            // Holds the terms stored by GetCondicionesPrestamo.
            return await Task.FromResult(_currentState.PlazosMeses);
        }

        public async Task EstablecerSolicitudPrestamo(int plazoMeses)
        {
            // Obtenemos el valor absoluto porque el importe original puede ser un cargo en cuenta (negativo)
            var importe = Math.Abs(_currentState.OperacionOriginal.Importe);
            // Simulates the absolute amount over the chosen term. Solicitud is what the
            // pre-signature, download and summary methods read, so this must run before them.
            var solicitud = await _prestamosManager.GetSimulacion(importe, plazoMeses);
            _currentState.Solicitud = solicitud;
        }

        public DatosOperacionAplazamientoPreFirma GetDatosFormalizacionPrestamo()
        {
            var textProvider = Mvx.IoCProvider.Resolve<IMvxTextProvider>();

            // A positive opening fee is shown as a formatted euro amount; a zero or negative fee
            // shows the localised "Exento" text instead.
            var comision = _currentState.Solicitud.ComisionApertura > 0
                ? new AmountViewModel(Convert.ToDouble(_currentState.Solicitud.ComisionApertura), "€").ToString()
                : textProvider.GetText(Constants.GeneralNamespace, Constants.Shared, "Exento");

            return new DatosOperacionAplazamientoPreFirma()
            {
                NumeroCuentaOrigen = _currentState.OperacionOriginal.NumeroCuenta,
                Concepto = _currentState.OperacionOriginal.Concepto,
                FechaOperacion = _currentState.OperacionOriginal.FechaOperacion,
                Importe = Math.Abs(_currentState.OperacionOriginal.Importe),
                Moneda = _currentState.OperacionOriginal.Moneda,
                TipoInteres = (double)_currentState.Solicitud.Datos.TipoInteres,
                TAE = _currentState.Solicitud.TAE,
                CuotaMensual = _currentState.Solicitud.CuotaMensual,
                ComisionApertura = comision,
                FormaPago = textProvider.GetText(Constants.GeneralNamespace, Constants.Shared, "CuotaFija"),
                InteresDemora = (double)_currentState.Solicitud.TipoInteresDemora,
                NumeroCuentaAsociada = _currentState.Solicitud.Datos.CuentaIbanAsociada,
                PlazoMeses = _currentState.Solicitud.Meses
            };
        }

        /// <summary>
        /// Requires EstablecerSolicitudPrestamo to have run. The precontract is generated for the
        /// simulation id and awaited before the document is downloaded with the same id.
        /// </summary>
        public async Task<byte[]> DescargarInformacionPrecontractual()
        {
            var idSimulacion = _currentState.Solicitud.Datos.IdSimulacion;
            await _prestamosManager.GenerarPrecontrato(idSimulacion, false);
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            // Goes through the cache service's no-cache path and returns only the Data bytes of
            // the response.
            return (await _cacheService.GetDataNoCacheJaltatix(() => prestamoService.DescargarPrecontractualPrestamo(idSimulacion))).Data;
        }

        /// <summary>
        /// Unlike the precontract download, this does not generate anything first and returns the
        /// whole response rather than just its data.
        /// </summary>
        public async Task<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.DescargarContractualPrestamoResponse> DescargarInformacionPostContratacion()
        {
            var idSimulacion = _currentState.Solicitud.Datos.IdSimulacion;
            var prestamoService = Mvx.IoCProvider.Resolve<IPrestamosIberService>();
            return await _cacheService.GetDataNoCacheJaltatix(() => prestamoService.DescargarContractualPrestamo(idSimulacion));
        }

        /// <summary>
        /// Requires both a simulation and the result passed to EstablecerResultadoFirma. The first
        /// and last instalment dates are read with .Value, so a null date throws
        /// InvalidOperationException.
        /// </summary>
        public DatosOperacionAplazamientoFirmado GetDatosAplazamientoResumen() 
        {
            var textProvider = Mvx.IoCProvider.Resolve<IMvxTextProvider>();

            var comision = _currentState.Solicitud.ComisionApertura > 0
                ? new AmountViewModel(Convert.ToDouble(_currentState.Solicitud.ComisionApertura), "€").ToString()
                : textProvider.GetText(Constants.GeneralNamespace, Constants.Shared, "Exento");

            return new DatosOperacionAplazamientoFirmado()
            {
                NumeroOperacion = _currentState.Firma.NumeroOperacion,
                NumeroPrestamo = _currentState.Firma.NumeroExpediente,
                Oficina = _currentState.Firma.NombreOficina,
                NumeroCuentaAsociada = _currentState.Firma.CuentaPrestamo,
                Importe = Math.Abs(_currentState.OperacionOriginal.Importe),
                Moneda = _currentState.OperacionOriginal.Moneda,
                PlazoMeses = _currentState.Solicitud.Meses,
                TipoInteres = (double)_currentState.Solicitud.Datos.TipoInteres,
                TAE = _currentState.Solicitud.TAE,
                CuotaMensual = _currentState.Solicitud.CuotaMensual,
                FechaPrimeraCuota = _currentState.Firma.FechaPrimeraCuota.Value,
                FechaUltimaCuota = _currentState.Firma.FechaUltimaCuota.Value,
                Usuario = App.Usuario.NombreCompleto,
                ComisionApertura = comision,
                FormaPago = textProvider.GetText(Constants.GeneralNamespace, Constants.Shared, "CuotaFija"),
                InteresDemora = (double)_currentState.Solicitud.TipoInteresDemora,
                ContratoDisponible = _currentState.Firma.MostrarContrato,

            };
        }

        public async Task EstablecerNombrePrestamoSegunConcepto()
        {
            var concepto = _currentState.OperacionOriginal.Concepto;
            // The loan alias is limited to 25 characters, e.g. a 40-character concept keeps only
            // its first 25.
            if (concepto.Length > 25)
            {
                concepto = _currentState.OperacionOriginal.Concepto.Substring(0, 25);
            }

            // Renames the new loan product, identified by the file number returned at signing with
            // account class "PR", to the movement's concept.
            var cambiarAliasRequest = new CambiarAliasProductoRequest()
            {
                NuevoAlias = concepto, 
                NumeroProducto = _currentState.Firma.NumeroExpediente,
                ClaseCuenta = "PR",
            };
            await _perfiladoManager.CambiarAliasProducto(cambiarAliasRequest);
        }

        /// <summary>
        /// Uses null-conditional access at every level, so this is null before initialisation or
        /// simulation instead of throwing.
        /// </summary>
        public string IdSimulacion => _currentState?.Solicitud?.Datos?.IdSimulacion;

        public void EstablecerResultadoFirma(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.FinalizarPrestamoResponse finalizarPrestamoResponse)
        {
            // Must be called before GetDatosAplazamientoResumen and
            // EstablecerNombrePrestamoSegunConcepto, which both read Firma.
            _currentState.Firma = finalizarPrestamoResponse;
        }

        /// <summary>
        /// Holds the results of each step of the deferral; a new instance replaces it on every
        /// Reset.
        /// </summary>
        private class State
        {
            public DatosOperacionOriginalAplazamiento OperacionOriginal { get; set; }
            public System.Collections.Generic.IEnumerable<int> PlazosMeses { get; set; }
            public ResultadoSimulacionItemViewModel Solicitud { get; set; }
            /// <summary>
            /// Has an internal setter, unlike the other members.
            /// </summary>
            public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos.FinalizarPrestamoResponse Firma { get; internal set; }
        }
    }
}
