namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para obtener el perfilado de productos.
    /// </summary>
    /// <remarks>No necesitas atributos</remarks>
    public class GetPerfiladoProductosRequest
    {
    }
}
