/*
 * Global-accounts document for an external transfer, returned as a file name and raw bytes.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;

public class ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse : BaseApiResponse
{
    public string NombreDocumento { get; set; }
    public byte[] Documento { get; set; }
}
