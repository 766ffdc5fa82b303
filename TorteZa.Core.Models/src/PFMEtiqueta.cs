/*
 * Tag model with an id, tag text and string creation and modification dates, copied field by field
 * from the contract PfmEtiqueta.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using System;

namespace TorteZa.Core.Models
{
    public class PFMEtiqueta
    {
        public PFMEtiqueta()
        {
        }

        /// <summary>
        /// The argument is dereferenced directly, so passing null throws NullReferenceException.
        /// </summary>
        public PFMEtiqueta(PfmEtiqueta c)
        {
            this.Id = c.Id;
            this.Etiqueta = c.Etiqueta;
            this.FechaCreacion = c.FechaCreacion;
            this.FechaModificacion = c.FechaModificacion;
        }

        public int Id { get; set; }
        public String Etiqueta { get; set; }
        public String FechaCreacion { get; set; }
        public String FechaModificacion { get; set; }
    }
}
