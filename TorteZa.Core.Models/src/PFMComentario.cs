/*
 * Comment model whose constructor copies id, text and the creation and modification dates one to
 * one from the contract PfmComentario.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using System;

namespace TorteZa.Core.Models
{
    public class PFMComentario
    {
        public int Id { get; set; }
        public String Comentario { get; set; }
        /// <summary>
        /// Both dates stay strings as received. Nothing here parses or formats them.
        /// </summary>
        public String FechaCreacion { get; set; }
        public String FechaModificacion { get; set; }

        public PFMComentario()
        {
        }

        public PFMComentario(PfmComentario c)
        {
            this.Id = c.Id;
            this.Comentario = c.Comentario;
            this.FechaCreacion = c.FechaCreacion;
            this.FechaModificacion = c.FechaModificacion;
        }
    }
}
