namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion
{
    /// <summary>
    /// Datos de una funcionalidad.
    /// </summary>
    public class Funcionalidad
    {
        /// <summary>
        /// Tipo de funcionalidad.
        /// </summary>
        public FuncionalidadEnum TipoFuncionalidad { get; set; }

        /// <summary>
        /// Habilita o deshabilita la funcionalidad.
        /// </summary>
        public bool Habilitada { get; set; }
    }
}
