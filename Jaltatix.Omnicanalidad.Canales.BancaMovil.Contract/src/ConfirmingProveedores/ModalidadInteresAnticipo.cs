/*
 * Advance interest modes 0-2; EURIBOR follows implicitly as 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores
{
    public enum ModalidadInteresAnticipo
    {
        Fijo = 0,
        DiferencialReferencial = 1,
        PorcentajeReferencial = 2,
        EURIBOR
    }
}
