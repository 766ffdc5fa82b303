/*
 * Empty request type with no properties, so it carries no data.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class ReiniciarSaldoMetaRequest
    {

    }
}
