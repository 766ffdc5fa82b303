/*
 * Outcome of finishing a loan: Error and PendienteFirma flags, a title and message, nullable first
 * and last installment dates, and reference fields for accounts, file, office and operation. It
 * does not derive from BaseApiResponse, so it carries its own error flag.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Prestamos
{
    public class FinalizarPrestamoResponse
    {
        public bool Error { get; set; }
        public bool PendienteFirma { get; set; }
        public string Titulo { get; set; }
        public string Mensaje { get; set; }
        public string CodigoReferenciaJustificante { get; set; }
        public DateTime? FechaPrimeraCuota { get; set; }
        public DateTime? FechaUltimaCuota { get; set; }
        public string CuentaPrestamo { get; set; }
        public string NumeroExpediente { get; set; }
        public string NombreOficina { get; set; }
        public bool MostrarContrato { get; set; }
        public string CuentaSeguro { get; set; }
        public string NumeroOperacion { get; set; }
    }
}
