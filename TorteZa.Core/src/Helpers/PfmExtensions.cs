using System.Collections.Generic;
using System.Linq;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using MvvmCross;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TipoPeriodicidad = TorteZa.Core.Models.TipoPeriodicidad;
using TipoPeriodicidadPfm = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm.TipoPeriodicidad;

namespace TorteZa.Core.Helpers
{
    /// <summary>
    /// The personal finance manager's models of the app turned into those its service takes,
    /// and the categories of the signed-in user set on a transaction.
    /// </summary>
    public static partial class PfmExtensions
    {
        public static Filtro ToNewPFMFiltro(this OldFiltro filtro)
        {
            return new Filtro
            {
                FromDate = filtro.FromDate,
                ToDate = filtro.ToDate,
                IdsCategorias = filtro.IdsCategorias,
                TiposCategorias = filtro.TiposCategorias,
                IdsComercios = filtro.IdsComercios,
                IdProductoPFM = filtro.IdsProductoPFM,
            };
        }

        /// <summary>A fortnight is grouped by week and a quarter by month; a date range is not grouped.</summary>
        public static TipoPeriodicidadPfm ToNewPeriodicidadPFM(this TipoPeriodicidad periodicidad)
        {
            switch (periodicidad)
            {
                case TipoPeriodicidad.Diario: return TipoPeriodicidadPfm.Day;
                case TipoPeriodicidad.Semanal:
                case TipoPeriodicidad.Quincenal: return TipoPeriodicidadPfm.Week;
                case TipoPeriodicidad.Mensual:
                case TipoPeriodicidad.Trimestral: return TipoPeriodicidadPfm.Month;
                case TipoPeriodicidad.Anual: return TipoPeriodicidadPfm.Year;
                default: return TipoPeriodicidadPfm.None;
            }
        }

        public static PfmProducto ToNewPFMProducto(this PFMProducto producto)
        {
            return new PfmProducto
            {
                IdProductoPFM = int.TryParse(producto.IdProductoPFM, out var id) ? id : 0,
                IdProductoInterno = producto.IdProductoInterno,
                Deshabilitado = producto.Deshabilitado,
                Actualizado = producto.Actualizado,
            };
        }

        /// <summary>The categories without a parent.</summary>
        public static IEnumerable<PFMCategoria> CategoriasPadre(this List<PFMCategoria> categorias)
        {
            return categorias?.Where(c => c.IdCategoriaPadre == null) ?? Enumerable.Empty<PFMCategoria>();
        }

        /// <summary>
        /// Each parent category with subcategories gets one more, "Otros", standing for the parent
        /// itself, so a transaction kept in the parent can be picked as one of its children.
        /// </summary>
        public static List<PFMCategoria> ToCategoriesListWithFakeOtherChildren(this List<PFMCategoria> categorias)
        {
            foreach (var padre in categorias.Where(c => c.Subcategorias != null && c.Subcategorias.Any()))
            {
                if (padre.Subcategorias.Any(s => s.Id == padre.Id))
                    continue;
                padre.Subcategorias.Add(new PFMCategoria
                {
                    Id = padre.Id,
                    Nombre = "Otros",
                    Orden = padre.Subcategorias.Max(s => s.Orden) + 1,
                    IdCategoriaPadre = padre.Id,
                    TipoCategoria = padre.TipoCategoria,
                    Subcategorias = new List<PFMCategoria>(),
                });
            }
            return categorias;
        }

        /// <summary>
        /// True while the version of the personal finances terms the user accepted is not the
        /// latest one the configuration gives.
        /// </summary>
        public static bool FinanzasNecesitaAceptarCondiciones(this Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.PerfilUsuario.PerfilConfiguracionPfmFinanzas finanzas)
        {
            var ultimaVersion = Mvx.IoCProvider.Resolve<IConfigManager>().GetUltimaVersionTerminos(TipoTerminos.Positiva);
            return finanzas.CondicionesAceptadasVersion != ultimaVersion;
        }
    }
}
