/*
 * Converts a PFM contract transaction into the app's own transaction model by copying its fields
 * one by one. A null account number becomes an empty string, and the account category is narrowed
 * to TARJETA or CUENTA. Nested geolocation, detected categories, comments and tags are wrapped in
 * local types, with null kept as null. Categoria and SubCategoria are not set by the constructor
 * and stay null.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteZa.Core.Models
{
    public class PFMTransaccion
    {
        public int Id { get; set; }
        public int? AccountId { get; set; }
        public string NumCuenta { get; set; }
        public string AliasCuenta { get; set; }
        public string BancoId { get; set; }
        public TipoProducto AccountCategory { get; set; }
        public bool IsRead { get; set; }
        public int IdCategoria { get; set; }
        public double Cantidad { get; set; }
        public double CantidadOriginal { get; set; }
        public bool CategoriaNoConfirmada { get; set; }
        public PFMGeolocalizacion Geolocalizacion { get; set; }
        public List<PFMCategoriaDetectada> CategoriasDetectadas { get; set; }
        public List<PFMComentario> Comentarios { get; set; }
        public List<PFMEtiqueta> Etiquetas { get; set; }
        public string Descripcion { get; set; }
        public string Concepto { get; set; }
        public DateTime Fecha { get; set; }
        public string IdMovimientoPFM { get; set; }
        public PFMCategoria Categoria { get; set; }
        public PFMCategoria SubCategoria { get; set; }

        public PFMTransaccion() { }

        public PFMTransaccion(PfmTransaccion transaccion)
        {
            this.Id = transaccion.Id;
            this.AccountId = transaccion.AccountId;
            // Replacing null with string.Empty lets callers read NumCuenta without a null check.
            this.NumCuenta = transaccion.NumCuenta == null ? string.Empty : transaccion.NumCuenta;
            this.AliasCuenta = transaccion.AliasCuenta;
            this.BancoId = transaccion.BancoId;
            // Only TARJETA maps to TARJETA; CUENTA and every other value fall to CUENTA, so no
            // other product type can come out of this mapping.
            switch (transaccion.AccountCategory)
            {
                case TipoProductoPfm.TARJETA:
                    this.AccountCategory = TipoProducto.TARJETA;
                    break;
                case TipoProductoPfm.CUENTA:
                default:
                    this.AccountCategory = TipoProducto.CUENTA;
                    break;
            }
            this.IsRead = transaccion.IsRead;
            this.IdCategoria = transaccion.IdCategoria;
            this.Cantidad = transaccion.Cantidad;
            this.CantidadOriginal = transaccion.CantidadOriginal;
            this.CategoriaNoConfirmada = transaccion.CategoriaNoConfirmada;
            this.Geolocalizacion = transaccion.Geolocalizacion != null ? new PFMGeolocalizacion(transaccion.Geolocalizacion) : null;
            // The null-conditional operator keeps a missing list as null instead of an empty list;
            // present lists are built once with ToList.
            this.CategoriasDetectadas = transaccion.CategoriasDetectadas?.Select(c => new PFMCategoriaDetectada(c)).ToList();
            this.Comentarios = transaccion.Comentarios?.Select(c => new PFMComentario(c)).ToList();
            this.Etiquetas = transaccion.Etiquetas?.Select(c => new PFMEtiqueta(c)).ToList();
            this.Descripcion = transaccion.Descripcion;
            this.Concepto = transaccion.Concepto;
            this.Fecha = transaccion.Fecha;
            // Holds the same movement id that Movimiento.IdMovimientoPFM uses to enable PFM.
            this.IdMovimientoPFM = transaccion.IdMovimientoPFM;
        }
    }
}
