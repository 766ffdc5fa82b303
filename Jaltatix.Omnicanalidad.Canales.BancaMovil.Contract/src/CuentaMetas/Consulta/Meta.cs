/*
 * Goal model in two layers. MetaBase holds the name, creator, category, target amount, deadline
 * and linked account. Meta adds the id, dates, state, saved balance, image and the saving methods
 * attached to the goal.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta
{
    public class MetaBase
    {
        public string Nombre { get; set; }
        public decimal CreatorNici { get; set; }
        public CategoriaEnum Categoria { get; set; }
        public decimal Importe { get; set; }
        public DateTime FechaLimite { get; set; }
        public string CuentaMetasAsociada { get; set; }
    }

    public class Meta : MetaBase
    {
        public Guid Id { get; set; }
        public DateTime FechaCreacion { get; set; }
        public DateTime? FechaModificacion { get; set; }
        public EstadoMeta Estado { get; set; }
        public MetodosAhorroAsociados MetodosAhorroAsociados { get; set; }
        public string ImagenBase64 { get; set; }
        public decimal SaldoMeta { get; set; }

        public Meta()
        {
            // Only the container is created here. MetodosAhorroAsociados is non-null right after
            // construction, but its three sequences stay null until they are assigned.
            MetodosAhorroAsociados = new MetodosAhorroAsociados();
        }
    }
}
