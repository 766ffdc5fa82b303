/*
 * Holds the annex data of a financing product: account code, contract date, duration, opening fee
 * percentage, deposit and the user's NIF and name, all optional apart from the strings.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Financiacion
{
    public class Anexo
    {
        public string CodigoCuenta { get; set; }
        public DateTime? FechaContratacion { get; set; }
        public int? Duracion { get; set; }
        public decimal? PorcentajeComisionApertura { get; set; }
        public decimal? Fianza { get; set; }
        public string NifUsuario { get; set; }
        public string NombreUsuario { get; set; }
    }
}
