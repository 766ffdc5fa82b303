/*
 * Groups the product-contracting screen settings: a title and description, one highlighted
 * product, a list of suggested products, and the sections of the screen.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado
{
    using System.Collections.Generic;

    public class PersonalizacionContratacion
    {
        public string Titulo { get; set; }

        public string Descripcion { get; set; }

        /// <summary>
        /// Obtiene o establece la información del producto destacado. 
        /// </summary>
        public ContratacionProductoType ProductoDestacado { get; set; }

        public List<ContratacionProductoType> ProductosParaTi { get; set; }

        /// <summary>
        /// Each section carries an int Id on top of the members it inherits from
        /// ElementoOrdenableOcultable.
        /// </summary>
        public List<SeccionContratacion> Secciones { get; set; }
    }
}
