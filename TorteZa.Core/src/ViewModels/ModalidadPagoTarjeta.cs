/*
 * Exposes the payment mode codes "FRACCIONADO" and "DIFERIDO" as static string fields.
 */
namespace TorteZa.Core.ViewModels
{
    public class ModalidadPagoTarjeta
    {
        public static string Fraccionado = "FRACCIONADO";
        public static string Diferido = "DIFERIDO";
    }
}
