namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para modificar la foto del cliente.
    /// </summary>
    public class ModificarFotoRequest
    {
        /// <summary>
        /// Client photo, sent as a string.
        /// </summary>
        public string Foto { get; set; }
    }
}
