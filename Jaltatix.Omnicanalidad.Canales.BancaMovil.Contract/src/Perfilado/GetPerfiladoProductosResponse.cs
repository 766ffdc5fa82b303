namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    /// <summary>
    /// DTO que contiene los datos de retorno de la peticion
    /// </summary>    
    public class GetPerfiladoProductosResponse
    {
        /// <summary>
        /// Product settings: visibility, alias, order and operability.
        /// </summary>
        public IEnumerable<PerfiladoProducto> PerfiladoProductos { get; set; }
    }
}
