using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Clase contenedora del tipo de certificados para una cuenta, con la lista de idiomas disponibles.
    /// </summary>
    public class TipoDeCertificado
    {
        /// <summary>
        /// Código único del tipo de certificado.
        /// </summary>
        public int Codigo { get; set; }

        /// <summary>
        /// Descripción del tipo de certificado.
        /// </summary>
        public string Descripcion { get; set; }

        /// <summary>
        /// colección de los idiomas disponibles para un tipo de cetificado.
        /// </summary>
        public IEnumerable<IdiomaCertificadoDto> Idiomas { get; set; }
    }
}
