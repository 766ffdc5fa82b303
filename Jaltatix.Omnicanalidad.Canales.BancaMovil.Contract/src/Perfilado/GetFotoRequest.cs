namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para obtener la foto del cliente.
    /// </summary>
    /// <remarks>No necesita atributos</remarks>    
    public class GetFotoRequest
    {
    }
}
