/*
 * Two uses, 1 and 2, with no Indefinido member and none at 0.
 */
using System.ComponentModel;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Auto.Contratacion
{
    public enum UsoDelVehiculo
    {
        [Description("Uso particular")]
        UsoParticular=1,
        [Description("Uso particular matriculado a nombre de empresa")]
        UsoParticularMatriculadoEmpresa=2
    }
}
