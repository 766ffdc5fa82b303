using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    /// <summary>
    /// Last change of a fund's investment policy; Fecha is null when it never changed.
    /// </summary>
    public class PoliticaInversion
    {
        public DateTime? Fecha { get; set; }
        public string Informacion { get; set; }
    }
}
