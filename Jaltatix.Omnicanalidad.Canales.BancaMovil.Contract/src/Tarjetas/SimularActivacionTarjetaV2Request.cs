/*
 * Input for simulating a V2 card activation: card number, creator name, CVV, a hash and the Ine
 * document situation. Here that situation is a non-nullable enum, unlike the nullable ones in
 * GetInfoDocumentoIneTarjetaResponse.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas
{
    public class SimularActivacionTarjetaV2Request
    {
        public string NumeroTarjeta { get; set; }
        public string NombreCreador { get; set; }
        public string Cvv { get; set; }
        public string Hash { get; set; }
        public TipoSituacionDocumentoIne IndicadorDocumentoINE { get; set; }
    }
}
