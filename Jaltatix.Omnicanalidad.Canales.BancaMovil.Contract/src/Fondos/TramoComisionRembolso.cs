/*
 * One tier of a redemption fee, a day limit with its percentage; Fondo keeps a sequence of these.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class TramoComisionRembolso
    {
        public decimal DiasMaximoCobrarComision { get; set; }
        public decimal PorcentajeComision { get; set; }
    }
}
