namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Clase contenedora de los datos básicos de un interviniente.
    /// </summary>
    public class IntervinientesCertificadosCuentaDto
    {
        /// <summary>
        /// Identificador del tipo de titularidad del interviniente con el producto.
        /// </summary>
        public string Titularidad { get; set; }

        /// <summary>
        /// Número de Identificación Financiera del interviniente.
        /// </summary>
        public string Nif { get; set; }

        /// <summary>
        /// Nombre del interviniente.
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Código de interviniente dentro de core bancario (Relación)
        /// </summary>
        public string NumeroRelacion { get; set; }

        /// <summary>
        /// Nici del interviniente de la cuenta.
        /// </summary>
        public string Nici { get; set; }
    }
}
