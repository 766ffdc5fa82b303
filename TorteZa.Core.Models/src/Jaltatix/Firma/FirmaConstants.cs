namespace TorteZa.Core.Models.Jaltatix.Firma
{
    /// <summary>
    /// Codes the app sends when it finishes an operation that was not signed.
    /// </summary>
    public static class FirmaConstants
    {
        /// <summary>The customer left the signature without signing.</summary>
        public const string ErrorFirmaCanceladaManualmente = "FirmaCanceladaManualmente";

        /// <summary>The state a card operation's finish answers once it is signed and done.</summary>
        public const global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.EstadoFirmaTarjeta EstadoFirmaOk =
            global::Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.EstadoFirmaTarjeta.COMPLETO;
    }
}
