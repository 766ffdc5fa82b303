/*
 * Copies a ProductoPosicion into a standalone object with the same eighteen properties, one by
 * one; the parameterless constructor leaves every property at its default.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using Newtonsoft.Json;

namespace TorteZa.Core.Models
{
    public class OldProductoPosicion
    {
        public OldProductoPosicion()
        {

        }

        /// <summary>
        /// A null p throws NullReferenceException on the first read, before any property is set.
        /// </summary>
        public OldProductoPosicion(ProductoPosicion p)
        {
            Id = p.Id;
            CuentaId = p.CuentaId;
            NumProducto = p.NumProducto;
            RealmNombreIdentificador = p.RealmNombreIdentificador;
            TipoProductoId = p.TipoProductoId;
            Nombre = p.Nombre;
            Balance = p.Balance;
            Limite = p.Limite;
            BancoId = p.BancoId;
            RealmUserId = p.RealmUserId;
            OrderId = p.OrderId;
            UltimaActualizacion = p.UltimaActualizacion;
            UserId = p.UserId;
            Email = p.Email;
            FechaCreacion = p.FechaCreacion;
            Categoria = p.Categoria;
            EsActiva = p.EsActiva;
            Moneda = p.Moneda;
        }

        public int Id { get; set; }
        public string CuentaId { get; set; }
        public string NumProducto { get; set; }
        public string RealmNombreIdentificador { get; set; }
        public int TipoProductoId { get; set; }
        public string Nombre { get; set; }
        /// <summary>
        /// Balance and Limite are doubles, so these amounts carry binary floating-point rounding.
        /// </summary>
        public double Balance { get; set; }
        public double Limite { get; set; }
        public string BancoId { get; set; }
        /// <summary>
        /// RealmUserId, UltimaActualizacion and UserId are nullable and may be null; the other
        /// value-type properties always hold a value, zero or the default date when not set.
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
