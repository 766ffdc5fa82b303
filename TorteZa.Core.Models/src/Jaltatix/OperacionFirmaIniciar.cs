using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;

namespace TorteZa.Core.Models.Jaltatix
{
    /// <summary>
    /// An operation started on the backend and waiting to be signed: where to sign it and which
    /// operation it is.
    /// </summary>
    public class OperacionFirmaIniciar
    {
        public OperacionFirmaIniciar()
        {
        }

        public OperacionFirmaIniciar(IniciarOperacionResponse response)
        {
            UrlFirma = response.UrlFirma;
            Error = response.Error;
            Mensaje = response.Mensaje;
            IdOperacion = response.IdOperacion;
        }

        public string UrlFirma { get; set; }
        public bool Error { get; set; }
        public string Mensaje { get; set; }
        public string IdOperacion { get; set; }
    }
}
