/*
 * Holds one transaction with its account, category, current and original amounts, location,
 * detected categories, comments and tags, as settable properties with no logic.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A personal finance transaction as the service returns it.
    /// </summary>
    public class PfmTransaccion
    {
        public int Id { get; set; }
        /// <summary>
        /// The numeric account id is nullable, while NumCuenta and AliasCuenta are strings, so a
        /// transaction can be held here without a numeric account id.
        /// </summary>
        public int? AccountId { get; set; }
        public string NumCuenta { get; set; }
        public string AliasCuenta { get; set; }
        public string BancoId { get; set; }
        public TipoProductoPfm AccountCategory { get; set; }
        public bool IsRead { get; set; }
        public int IdCategoria { get; set; }
        /// <summary>
        /// Amounts are double, not decimal, so they carry binary rounding; Cantidad and
        /// CantidadOriginal are kept as separate values.
        /// </summary>
        public double Cantidad { get; set; }
        public double CantidadOriginal { get; set; }
        public bool CategoriaNoConfirmada { get; set; }
        public PfmGeolocalizacion Geolocalizacion { get; set; }
        /// <summary>
        /// The three collections are not initialised and may be null as well as empty.
        /// </summary>
        public IEnumerable<PfmCategoriaDetectada> CategoriasDetectadas { get; set; }
        public IEnumerable<PfmComentario> Comentarios { get; set; }
        public IEnumerable<PfmEtiqueta> Etiquetas { get; set; }
        public string Descripcion { get; set; }
        public string Concepto { get; set; }
        public DateTime Fecha { get; set; }
        public string IdMovimientoPFM { get; set; }
    }
}
