namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para asignar un alias a un producto.
    /// </summary>
    public class EditarAliasRequest
    {
        /// <summary>
        /// Obtiene o establece la clase de cuenta o tarjeta
        /// </summary>
        public string ClaseCuenta { get; set; }

        /// <summary>
        /// Obtiene o establece el número de cuenta o tarjeta
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Obtiene o establece el alias de la cuenta o tarjeta
        /// </summary>
        public string Alias { get; set; }
    }
}
