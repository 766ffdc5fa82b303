/*
 * Returns the signature state, message and title after a multi-debit modification ends. Here
 * Justificante is only a bool flag, not the byte-array receipt used by the cancellation response.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones
{
    public class FinalizarOperacionModificarDomiciliacionesMultiplesResponse
    {
        public EstadoFirma EstadoFirma { get; set; }

        public string Mensaje { get; set; }

        public string Titulo { get; set; }

        public bool Justificante { get; set; }
    }
}
