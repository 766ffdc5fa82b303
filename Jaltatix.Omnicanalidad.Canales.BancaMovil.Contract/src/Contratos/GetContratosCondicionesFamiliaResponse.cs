/*
 * Response giving one conditions version, its text, and two URLs: one for the current conditions
 * PDF and one for the previous conditions PDF.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Contratos
{
    public class GetContratosCondicionesFamiliaResponse : BaseApiResponse
    {
        public int Version { get; set; }

        public string Texto { get; set; }

        public string UrlPdfCondiciones { get; set; }

        public string UrlPdfCondicionesAnteriores { get; set; }

    }
}
