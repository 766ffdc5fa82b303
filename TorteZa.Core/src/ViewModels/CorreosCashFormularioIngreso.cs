/*
 * Holds what a cash deposit step keeps: the service response, locator, barcode bytes and the
 * destination account with its alias.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashFormularioIngreso
    {
        public IngresarEfectivoCorreosCashResponse IniciarIngresoResponse { get; set; }
        public string Localizador { get; set; }
        public byte[] CodigoBarras { get; set; }
        public string Cuenta { get; set; }
        public string AliasCuenta { get; set; }
    }
}
