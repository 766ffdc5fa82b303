/*
 * An empty request, and a response that reuses all of CuadroMedico's fields unchanged.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Salud
{
    public class GetCuadroMedicoResquest
    {
    }

    
    public class GetCuadroMedicoResponse : Contratacion.CuadroMedico {

    }
}
