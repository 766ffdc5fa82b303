/*
 * Goal-detail response wrapping one Meta, whose constructor already creates an empty
 * MetodosAhorroAsociados.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class GetDetalleMetaResponse
    {
        public Meta Meta { get; set; }
    }
}
