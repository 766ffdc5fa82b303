namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma
{
    /// <summary>
    /// Operaciones Titular
    /// </summary>
    public class OperacionTitular
    {
        #region Propiedades

        /// <summary>
        /// Titular
        /// </summary>
        public string Titular { get; set; }

        /// <summary>
        /// Operaciones propias
        /// </summary>
        public int OperacionesUsuario { get; set; }

        /// <summary>
        /// Operaciones a usuarios tuteladas por el usuario
        /// </summary>
        public int OperacionesAjenasUsuario { get; set; }
        #endregion Propiedades
    }
}
