/*
 * Starts a funeral insurance operation for a given IdOperacion, with policyholder, insured persons
 * and payment method.
 */
using System;
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos.Contratacion;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    public class IniciarSeguroDecesosRequest
    {
        public Guid IdOperacion { get; set; }
        public TomadorSeguroDecesos Tomador { get; set; } = default!;
        public IEnumerable<AseguradoDecesos> Asegurados { get; set; } = default!;
        public FormasPagoSeguroDecesos FormaDePago { get; set; } = default!;
        /// <summary>
        /// Nullable here, unlike FechaEfecto on the quote and save requests, so the effective date
        /// may be left out.
        /// </summary>
        public DateTime? FechaEfectoSeguro { get; set; } = default!;
    }
}
