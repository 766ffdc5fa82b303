/*
 * Fetches an account's financial movements from the movements service, applying optional date and
 * amount limits. It copies each movement into the app's Movimiento model and returns them newest
 * first by FechaOperacion. The cache service arrives through the constructor, while the movements
 * service is resolved from the MvvmCross container on each call. The fetch goes through
 * GetDataNoCacheJaltatix.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.PM;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.JaltatixManagers
{
    public class AplazarOperacionAgrupadosManager : IAplazarOperacionAgrupadosManager
    {
        private readonly ICacheService _cacheService;

        public AplazarOperacionAgrupadosManager(ICacheService cacheService)
        {
            _cacheService = cacheService;
        }
        public async Task<IEnumerable<Movimiento>> GetMovimientos(string cuenta, AgruparMovimientosAplazablesFiltros filtro)
        {
            // With a null filtro, the null-conditional reads leave all four limits null. Tipo is
            // always fixed to the financial movement type, whatever the filter holds.
            var movimientosRequest = new PMGetCuentaMovimientosRequest() { Cuenta = cuenta, Tipo = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.PMTipoMovimientoCuenta.Financiero, FechaFin = filtro?.FechaFin, FechaInicio = filtro?.FechaInicio, ImporteMaximo = filtro?.ImporteMaximo, ImporteMinimo = filtro?.ImporteMinimo };
            var response = await _cacheService.GetDataNoCacheJaltatix(() => Mvx.IoCProvider.Resolve<ICuentasMovimientosService>().GetCuentaMovimientos(cuenta, movimientosRequest));

            // A whole MovimientosResult is built, but only its Movimientos list is kept.
            // NumeroMovimiento is turned into the string NumeroOperacion.
            var ctaMovimientos = new MovimientosResult()
            {
                Divisa = response.Divisa,
                Moneda = response.Moneda,
                MostrarSaldo = response.MostrarSaldo,
                Movimientos = response.Movimientos.Select(m => new Movimiento()
                {
                    Aplazable = m.Aplazable,
                    CodigoConcepto = m.CodigoConcepto,
                    Concepto = m.Concepto,
                    ConceptoMovimiento = m.ConceptoMovimiento,
                    FechaOperacion = m.FechaOperacion,
                    FechaValor = m.FechaValor,
                    IdMovimientoPFM = m.IdMovimientoPFM,
                    Importe = m.Importe,
                    Moneda =  m.Moneda,
                    NumeroDocumento = m.NumeroDocumento,
                    NumeroOperacion = m.NumeroMovimiento.ToString(),
                    Registros = m.Registros,
                    Saldo = m.Saldo,
                    TextoLinea1 = m.TextoLinea1,
                    TextoLinea2 = m.TextoLinea2,
                    TieneDocumento = m.TieneDocumento,
                }).ToList(),
                NumeroMovimientos = response.NumeroMovimientos,
                Paginacion = response.Paginacion,
                SaldoInicial = response.SaldoInicial
            }.Movimientos;
            ctaMovimientos.Reverse();
            // OrderByDescending is a stable sort, so movements sharing a FechaOperacion keep their
            // relative order from ctaMovimientos as it stands after the Reverse call. The sort is
            // deferred and runs only when the caller enumerates the result.
            var movsLista = ctaMovimientos.OrderByDescending(x => x.FechaOperacion);
            return movsLista;
        }
    }
}
