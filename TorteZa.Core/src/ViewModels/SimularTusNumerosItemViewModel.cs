/*
 * One bindable simulator entry with a title, description, image and simulator kind, each stored
 * through SetProperty. The kind uses the nested TipoSimuladorEnum.
 */
namespace TorteZa.Core.ViewModels;

public class SimularTusNumerosItemViewModel : ParcialBaseViewModel
{
    string titulo;
    string descripcion;
    string image;
    TipoSimuladorEnum tipoSimulador;

    public string Titulo
    {
        get { return titulo; }
        set { SetProperty(ref titulo, value); }
    }

    public string Descripcion
    {
        get { return descripcion; }
        set { SetProperty(ref descripcion, value); }
    }

    public string Image
    {
        get { return image; }
        set { SetProperty(ref image, value); }
    }

    public TipoSimuladorEnum TipoSimulador
    {
        get { return tipoSimulador; }
        set { SetProperty(ref tipoSimulador, value); }
    }

    /// <summary>
    /// Nested inside the item, so other code refers to it as
    /// SimularTusNumerosItemViewModel.TipoSimuladorEnum. An unset TipoSimulador defaults to
    /// AhorroRenta, the first member.
    /// </summary>
    public enum TipoSimuladorEnum
    {
        AhorroRenta,
        PlanPensiones,
        Hipoteca
    }
}
