/*
 * Pairs an insurer code with its description; both strings stay null until set.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public class Aseguradora
    {
        public string Codigo { get; set; } = default!;
        public string Descripcion { get; set; } = default!;
    }
}
