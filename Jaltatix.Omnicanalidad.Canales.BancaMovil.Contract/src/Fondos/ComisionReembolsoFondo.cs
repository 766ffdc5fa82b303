/*
 * Pairs a redemption fee's display text with its percentage, both held as strings.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos
{
    public class ComisionReembolsoFondo
    {
        public string Texto { get; set; }
        public string Porcentaje { get; set; }
    }
}
