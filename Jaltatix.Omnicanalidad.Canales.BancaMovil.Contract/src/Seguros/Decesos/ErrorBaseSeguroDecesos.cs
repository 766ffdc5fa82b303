/*
 * One error, given as an optional code and an optional message.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Decesos
{
    public class ErrorBaseSeguroDecesos
    {
        public string? Codigo { get; set; } = default!;
        public string? Mensaje { get; set; } = default!;
    }
}
