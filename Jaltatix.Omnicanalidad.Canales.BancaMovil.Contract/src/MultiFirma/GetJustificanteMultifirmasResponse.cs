namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Justificante holds the raw bytes of the receipt file, and Nombre is its file name.
    /// </summary>
    public class GetJustificanteMultifirmasResponse : BaseApiResponse
    {
        /// <summary>
        /// Justificante
        /// </summary>
        public byte[] Justificante { get; set; }

        /// <summary>
        /// Nombre del fichero
        /// </summary>
        public string Nombre { get; set; }
    }
}
