namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// Response del servicio que valida un Bic
    /// </summary> 
    public class ValidarBicCuentaResponse
    {
        /// <summary>
        /// Indica si lo informacion recuperada es correcta o no
        /// </summary> 
        public bool InformacionNoEncontrada { get; set; }

        /// <summary>
        /// Información acerca del banco correspondiente al Bic introducido
        /// </summary> 
        public string Banco { get; set; }

        /// <summary>
        /// Información acerca de la ciudad correspondiente al Bic introducido
        /// </summary> 
        public string Ciudad { get; set; }

        /// <summary>
        /// Información acerca de la sucursal correspondiente al Bic introducido
        /// </summary> 
        public string Sucursal { get; set; }

        /// <summary>
        /// Información acerca del pais correspondiente al Bic introducido
        /// </summary> 
        public string Pais { get; set; }

        /// <summary>
        /// Indica si permite pasar la cuenta a Iban o no
        /// </summary> 
        public bool IbanDisponible { get; set; }
    }
}
