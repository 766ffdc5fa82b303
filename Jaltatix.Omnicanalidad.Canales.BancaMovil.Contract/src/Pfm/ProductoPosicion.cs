/*
 * Describes a product with its balance and limit, the user and realm it belongs to, ordering,
 * creation and last update times, category, active flag and currency.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm
{
    using System;

    /// <summary>
    /// Position (balance and limit) of a product linked to personal finance.
    /// </summary>
    public class ProductoPosicion
    {
        public int Id { get; set; }
        public string CuentaId { get; set; }
        public string NumProducto { get; set; }
        public string RealmNombreIdentificador { get; set; }
        public int TipoProductoId { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Balance and Limite are double, so they carry binary rounding; both default to zero when
        /// unset.
        /// </summary>
        public double Balance { get; set; }
        public double Limite { get; set; }
        public string BancoId { get; set; }
        /// <summary>
        /// RealmUserId, UserId and UltimaActualizacion are nullable, so null means not supplied;
        /// OrderId and TipoProductoId are plain ints that default to zero.
        /// </summary>
        public int? RealmUserId { get; set; }
        public int OrderId { get; set; }
        public DateTime? UltimaActualizacion { get; set; }
        public int? UserId { get; set; }
        public string Email { get; set; }
        public DateTime FechaCreacion { get; set; }
        public string Categoria { get; set; }
        public bool EsActiva { get; set; }
        public string Moneda { get; set; }
    }
}
