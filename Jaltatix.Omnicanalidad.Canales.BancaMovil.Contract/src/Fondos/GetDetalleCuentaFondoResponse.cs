/*
 * Holders, representatives and correspondence data come as string sequences. Alongside them are
 * the account, its opening date, its conditions text, and the linked charge and credit accounts.
 */
using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Devuelve diferentes datos de detalle de la cuenta
    /// </summary>
    public class GetDetalleCuentaFondoResponse
    {
        public IEnumerable<string> Titulares { get; set; }
        public IEnumerable<string> Representantes { get; set; }
        public string Cuenta { get; set; }
        public DateTime FechaApertura { get; set; }
        public string Condiciones { get; set; }
        public string CuentaCargosAsociada { get; set; }
        public string CuentaAbonosAsociada { get; set; }
        public IEnumerable<string> DatosCorrespondencia { get; set; }
	}
}
