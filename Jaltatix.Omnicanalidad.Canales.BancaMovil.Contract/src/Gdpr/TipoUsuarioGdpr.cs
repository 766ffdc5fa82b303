/*
 * User kinds 0-1, then two implicit ones at 2 and 3.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr
{
    public enum TipoUsuarioGdpr
    {
        Generico = 0,
        Pse = 1,
        UsuarioSinContratoDefecto,
        UsuarioConContratoDefecto
    }
}
