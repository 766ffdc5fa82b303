using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.RecibosPagados.Devoluciones
{
    /// <summary>
    /// Detail of a paid receipt refund operation.
    /// </summary>
    public class GetDetalleOperacionDevolucionReciboPagadoResponse : BaseApiResponse
    {
        /// <summary>
        /// OK | KO
        /// </summary>
        public RequestStatus Status { get; set; }

        /// <summary>
        /// Mensaje devuelto  por Magic
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Non-nullable Guid; absent becomes Guid.Empty.
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Non-nullable here, unlike the nullable TipoOperacion in the receipt detail responses.
        /// </summary>
        public TipoOperacionDomiciliacion TipoOperacion { get; set; }

        /// <summary>
        /// Estados de operación de DO / DT
        /// </summary>
        public EstadoOperacionDomiciliaciones Estado { get; set; }

        public DateTime? FechaOperacion { get; set; }

        /// <summary>
        /// Nombre de la ENTIDAD, o el de la entidad por defecto si no tiene
        /// </summary>
        public string Emisora { get; set; }

        public string ReferenciaDomiciliacion { get; set; }

        public string ReferenciaMandato { get; set; }

        public string CuentaCargo { get; set; }

        /// <summary>
        /// Titular de la cuenta en la que esta domiciliado
        /// </summary>
        public string Titular { get; set; }

        public string ReferenciaRecibo { get; set; }

        public decimal? Importe { get; set; }

        /// <summary>
        /// Fecha de Cargo (cuando se ha efectuafo el cargo en cuenta)
        /// </summary>
        public DateTime? FechaCargo { get; set; }

        /// <summary>
        /// Tipo and TipoDomiciliacion share a type and are both non-nullable; both must be filled.
        /// </summary>
        public TipoDomiciliacion Tipo { get; set; }

        /// <summary>
        /// Nombre que le ha dado el cliente a la entidad
        /// </summary>
        public string Ordenante { get; set; }

        public DateTime? FechaOrden { get; set; }

        public DateTime? FechaFirma { get; set; }

        public DatosFirma DatosFirma { get; set; }

        public TipoDomiciliacion TipoDomiciliacion { get; set; }
        
        public string NumeroServicio { get; set; }
        
        public string ReferenciaAbonado { get; set; }
        
        public string NumeroRecibo { get; set; }

        public string Concepto { get; set; }
        /// <summary>
        /// Named IdentificadorAcreedor and BicAcreedor here, while the receipt details use
        /// IdentificacionAcreedor and BicEntidadAcreedor.
        /// </summary>
        public string IdentificadorAcreedor { get; set; }
        public string BicAcreedor { get; set; }
        public int? NumeroAutorizacion { get; set; }
    }
}
