/*
 * Detected category with a Score, optionally linked to category and subcategory nodes, and
 * convertible from the contract PfmCategoriaDetectada.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;

namespace TorteZa.Core.Models
{
    public class PFMCategoriaDetectada
    {
        public PFMCategoriaDetectada()
        {
        }

        /// <summary>
        /// Copies only Id and Score. Categoria and SubCategoria stay null until they are set
        /// separately.
        /// </summary>
        public PFMCategoriaDetectada(PfmCategoriaDetectada c)
        {
            this.Id = c.Id;
            this.Score = c.Score;
        }

        public int Id { get; set; }
        public double Score { get; set; }
        public PFMCategoria Categoria { get; set; }
        public PFMCategoria SubCategoria { get; set; }
    }
}
