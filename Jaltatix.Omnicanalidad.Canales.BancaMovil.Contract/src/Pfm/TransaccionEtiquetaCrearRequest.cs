namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches one or more tags, given as plain strings, to a transaction.
    /// </summary>
    public class TransaccionEtiquetaCrearRequest
    {
        /// <summary>
        /// Identificador de la transaccion
        /// </summary>
        public int IdTransaccion { get; set; }

        /// <summary>
        /// Listado de etiquetas
        /// </summary>
        public List<string> Etiquetas { get; set; }
    }
}
