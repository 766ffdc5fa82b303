namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;
    
    /// <summary>
    /// Products as they stand once the update has been applied.
    /// </summary>
    public class ProductosActualizarResponse : BaseApiResponse
    {
        /// <summary>
        /// Productos resultado de la actualización.
        /// </summary>
        public IEnumerable<PfmProducto> Productos { get; set; }
    }
}
