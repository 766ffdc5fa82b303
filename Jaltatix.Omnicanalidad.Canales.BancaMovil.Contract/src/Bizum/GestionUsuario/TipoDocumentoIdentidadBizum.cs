namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.GestionUsuario
{
    /// <summary>
    /// TipoDocumentoIdentidadBizum
    /// </summary>
    public enum TipoDocumentoIdentidadBizum
    {
        // DNI_NIF(NIF) : DNI/NIF(Documento nacional identidad españolao Número de identificación fiscal)
        // Tienen comprobación en la central de la seguridad del número de DNI o NIF
        NIF,

        //NIE: Número de identificación de extranjero
        // Tienen comprobación en la central de la seguridad del número de DNI o NIF
        NIE,

        // Pasaporte
        PASAPORTE,

        // Tarjeta de residencia
        TARJETARESIDENCIA
    }
}
