namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.BancaLibreSecciones.Base
{
    /// <summary>
    /// A menu level whose children are of type T.
    /// </summary>
    public interface IMenuBase<T>
    {
    }
}
