/*
 * Request to start creating a goal. It carries the name, an optional category, the target amount,
 * an optional deadline, the creator, an image and three lists of saving methods.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.Consulta;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas
{
    public class IniciarOperacionCreacionMetaRequest
    {
        public string NombreObjetivo { get; set; }
        public CategoriaEnum? Categoria { get; set; }
        public decimal Importe { get; set; }
        public DateTime? FechaLimite { get; set; }
        /// <summary>
        /// None of the three lists is initialized, so any of them may be null. Each element uses
        /// the base type of its saving method, with no id or state.
        /// </summary>
        public List<TransferenciaPeriodicaBase> TransferenciasPeriodicas { get; set; }
        public List<AhorroPorcentualIngresoBase> AhorroPorcentual { get; set; }
        public List<RedondeoTarjetaBase> RedondeoTarjeta { get; set; }

        /// <summary>
        /// Nombre de la persona creadora
        /// </summary>
        public string NombreCreador { get; set; }
        public byte[] Imagen { get; set; }
    }
}
