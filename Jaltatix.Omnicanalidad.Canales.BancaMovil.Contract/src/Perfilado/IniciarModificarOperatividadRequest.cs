namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    /// <summary>
    /// DTO que contiene los datos necesarios para realizar una peticion para modificar la operatividad de los productos
    /// </summary>
    public class IniciarModificarOperatividadRequest
    {

        /// <summary>
        /// Obtiene o establece la lista de productos a cambiar.
        /// </summary>
        public IEnumerable<PerfiladoProducto> ModificarOperatividad { get; set; }
    }
}
