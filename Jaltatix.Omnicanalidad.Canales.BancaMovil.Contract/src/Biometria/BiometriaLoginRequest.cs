namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Biometria
{
    /// <summary>
    /// Credentials for biometric login.
    /// </summary>
    public class BiometriaLoginRequest
    {
        #region Propiedades
        /// <summary>
        /// El pass será encriptado por el o2. No deberia hacer falta publicarlo en 2 sitios..(invalida todos los datos consitis)
        /// </summary>
        public string Pass { get; set; }

        /// <summary>
        /// Esto no estaba en el wsdl de o2 y puede provocar un error inesperado
        /// </summary>
        public string Token { get; set; }
        #endregion
    }
}
