namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Precotizados
{
    /// <summary>
    /// Request para la consulta del precotizado de hogar
    /// </summary>
    public class ConsultarOfertaPrecotizadosHogarRequest
    {
    }
}
