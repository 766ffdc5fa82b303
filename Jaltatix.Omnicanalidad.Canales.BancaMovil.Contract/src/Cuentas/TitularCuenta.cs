namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas
{
    /// <summary>
    /// One holder as shown on an account.
    /// </summary>
    public class TitularCuenta
    {
        /// <summary>
        /// Rol que tiene un cliente sobre una cuenta en concreta
        /// </summary>
        public string Relacion { get; set; }

        /// <summary>
        /// Nombre y apellidos del cliente
        /// </summary>
        public string Nombre { get; set; }

        /// <summary>
        /// Rol que tiene un cliente sobre una cuenta en concreta -- Descriptivo
        /// </summary>
        public string RelacionStr { get; set; }

        /// <summary>
        /// Nombre y apellidos del cliente -- Descriptivo
        /// </summary>
        public string NombreStr { get; set; }
    }
}
