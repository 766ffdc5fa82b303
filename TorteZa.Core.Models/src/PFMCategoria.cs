/*
 * Category tree node built either empty or copied recursively from the contract PfmCategoria, with
 * every nested subcategory turned into its own PFMCategoria.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.Models
{
    public class PFMCategoria
    {
        public int Id { get; set; }
        public String Nombre { get; set; }
        public int Orden { get; set; }
        public int? IdCategoriaPadre { get; set; }
        public String TipoCategoria { get; set; }
        public List<PFMCategoria> Subcategorias { get; set; }

        public PFMCategoria(PfmCategoria categoria)
        {
            Id = categoria.Id;
            Nombre = categoria.Nombre;
            Orden = categoria.Orden;
            IdCategoriaPadre = categoria.IdCategoriaPadre;
        TipoCategoria = categoria.TipoCategoria;
            // Each child goes through this same constructor, so the whole tree is copied. A null
            // source list stays null and an empty one becomes an empty list.
            Subcategorias = categoria.Subcategorias?.Select(c => new PFMCategoria(c)).ToList();
        }

        public PFMCategoria()
        {
        }
    }
}
