/*
 * Three flags saying whether a duplicate is available via web, cash machine or office.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia
{
    public class GetAccesoDuplicadoDto
    {
        public bool Web { get; set; }

        public bool Cajero { get; set; }

        public bool Oficina { get; set; }
    }
}
