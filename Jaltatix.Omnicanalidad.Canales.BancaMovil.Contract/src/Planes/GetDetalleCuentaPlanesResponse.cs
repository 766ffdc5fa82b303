/*
 * Plans account detail: opening date, disposal conditions, and separate linked accounts for
 * charges and credits. It also holds the currency, the correspondence entries and the account's
 * participants, listed as Interviniente.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes
{
    public class GetDetalleCuentaPlanesResponse
    {
        public DateTime FechaApertura { get; set; }
        public string CondicionesDisposicion { get; set; }
        public string CuentaAsociadaCargos { get; set; }
        public string CuentaAsociadaAbonos { get; set; }
        public string Moneda { get; set; }
        public IEnumerable<RegistroCorrespondenciaDto> VentanaCorrespondencia { get; set; }
        public IEnumerable<Interviniente> Intervinientes { get; set; }
    }
}
