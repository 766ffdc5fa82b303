/*
 * Validation states, implicitly numbered, with AunNoValidado as the default value 0.
 */
namespace TorteZa.Core.ViewModels
{
    public enum ValidacionMELNODEX
    {
        AunNoValidado,
        ValidadoOk,
        ValidadoOkFalloHost,
        ValidadoOkFalloCliente, 
        ValidadoNoOk
    }
}
