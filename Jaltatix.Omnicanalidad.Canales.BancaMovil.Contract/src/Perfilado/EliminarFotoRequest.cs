namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para eliminar la foto del cliente.
    /// </summary>
    public class EliminarFotoRequest
    {
        /// <summary>
        /// Identifies the client whose photo is to be deleted.
        /// </summary>
        public string Nici { get; set; }
    }
}
