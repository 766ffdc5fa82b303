namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.OnboardingIBD
{
    /// <summary>
    /// Result of the data check. Validado is false both when the data does not match and when the
    /// property is absent from the JSON, so read Error as well.
    /// </summary>
    public class OnBoardingIbdValidarDatosResponse
    {
        /// <summary>
        /// Si los datos de entrada coinciden con cliente asociado y su teléfono
        /// </summary>
        public bool Validado { get; set; }

        /// <summary>
        /// Clalf del cliente (NICI)
        /// </summary>
        public string Clalf { get; set; }

        /// <summary>
        /// Si devuelve error porque los datos no son correctos
        /// </summary>
        public Error Error { get; set; }
    }

    /// <summary>
    /// Error detail with a numeric code and a readable message. If the server omits them, they
    /// default to 0 and null.
    /// </summary>
    public class Error
    {
        public int Codigo { get; set; }
        public string Mensaje { get; set; }
    }
}
