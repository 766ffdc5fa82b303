/*
 * Bindable option for one contribution type, holding a name, an icon, a description, its
 * TipoAumentoCuotaPlanesEnum value and a selection flag. Every setter goes through SetProperty,
 * inherited from ParcialBaseViewModel.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;

namespace TorteZa.Core.ViewModels;

public class AportacionPeriodicaPlanesPensionesAportacionesViewModel : ParcialBaseViewModel
{
    private string _nombre;
    private string _Icono;
    private string _descripcion;
    private TipoAumentoCuotaPlanesEnum _tipoAportacion;
    private bool _Seleccionada;

    public string Nombre { get => _nombre; set => SetProperty(ref _nombre, value); }
    public string Icono { get => _Icono; set => SetProperty(ref _Icono, value); }

    public string Descripcion { get => _descripcion; set => SetProperty(ref _descripcion, value); }
    public TipoAumentoCuotaPlanesEnum TipoAportacion { get => _tipoAportacion; set => SetProperty(ref _tipoAportacion, value); }
    public bool Seleccionada { get => _Seleccionada; set => SetProperty(ref _Seleccionada, value); }
}
