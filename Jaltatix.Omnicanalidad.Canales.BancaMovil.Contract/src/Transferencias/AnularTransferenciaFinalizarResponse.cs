/*
 * Result of finishing a transfer cancellation: the final state, exposed under the name
 * EstadoFirma, plus a title, a message and an error flag.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class AnularTransferenciaFinalizarResponse
    {
        public EstadoFinalTransferencia EstadoFirma { get; set; }

        public string Mensaje { get; set; }

        public string Titulo { get; set; }

        public bool Error { get; set; }
    }
}
