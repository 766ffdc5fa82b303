/*
 * Goal fields for modification. The target amount is named ImporteObjetivoAhorro here instead of
 * Importe, and the image is carried as Base64 text.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class ModificarMetaRequest
    {
        public string Nombre { get; set; }
        public CategoriaEnum Categoria { get; set; }
        public string ImagenBase64 { get; set; }
        public decimal ImporteObjetivoAhorro { get; set; }       
        public DateTime FechaLimite { get; set; }
    }
}
