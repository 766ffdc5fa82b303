using System;
using System.Collections.Generic;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar
{
    /// <summary>
    /// Seguros de hogar: Solicitud de inicio del proceso de contratación
    /// </summary>
    public class IniciarSeguroHogarRequest
    {
        /// <summary>
        /// Identificador de la operación
        /// </summary>
        public Guid IdOperacion { get; set; }

        /// <summary>
        /// Datos del asegurado principal
        /// </summary>
        public AseguradoPrincipal AseguradoPrincipal { get; set; } = default!;

        /// <summary>
        /// Fecha de efecto del seguro
        /// </summary>
        public DateTime FechaEfecto { get; set; }

        /// <summary>
        /// Forma de pago a la que quiere optar
        /// </summary>
        public FormaPagoSeguroHogar FormaDePago { get; set; }

        /// <summary>
        /// Prima total
        /// </summary>
        public decimal PrimaTotal { get; set; }

        /// <summary>
        /// Recibos sucesivos
        /// </summary>
        public decimal? RecibosSucesivos { get; set; }

        /// <summary>
        /// Datos del inmueble
        /// </summary>
        public DatosInmuebleHogar DatosInmueble { get; set; } = default!;

        /// <summary>
        /// Capitales asegurados del seguro
        /// </summary>
        public CapitalesAsegurados CapitalesAsegurados { get; set; } = default!;

        /// <summary>
        /// Lista de las coberturas opcionales
        /// </summary>
        public IEnumerable<string>? ListaCoberturasOpcionales { get; set; }

        /// <summary>
        /// Coberturas fijas
        /// </summary>
        public CoberturasFijasDto? CoberturasFijas { get; set; }

        /// <summary>
        /// Coberturas opcionales
        /// </summary>
        public CoberturasOpcionalesDto? CoberturasOpcionales { get; set; }

        /// <summary>
        /// Datos segurValua
        /// </summary>
        public UltimosDatos? UltimosDatos { get; set; }

        /// <summary>
        /// Número de cuenta a la que se cargará los recibos
        /// </summary>
        public string? NumeroCuenta { get; set; }

        /// <summary>
        /// NumeroPresupuesto que devuelve el ConsultarOfertasPrecotizadosHogar
        /// </summary>
        public string? NumeroPresupuesto { get; set; }

        /// <summary>
        /// True si es precotizado, false si no lo es
        /// </summary>
        public bool EsPrecotizado { get; set; }
    }
}
