namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System.Collections.Generic;

    /// <summary>
    /// Category for classifying transactions, with its own subcategories.
    /// </summary>
    public class PfmCategoria
    {
        public int Id { get; set; }
        public string Nombre { get; set; }
        public int Orden { get; set; }
        public int? IdCategoriaPadre { get; set; }
        public string TipoCategoria { get; set; }
        public IEnumerable<PfmCategoria> Subcategorias { get; set; }
    }
}
