/*
 * An insurer entry with a numeric Orden position beside its code and description; Orden starts at
 * zero.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public class AseguradoraPrincipal
    {
        public int Orden { get; set; } = default!;
        public string Codigo { get; set; } = default!;
        public string Descripcion { get; set; } = default!;
    }
}
