using System.Diagnostics.CodeAnalysis;

using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using MvvmCross;
using MvvmCross.Base;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Pfm;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Row for one notification channel. Tipo tells whether it is a category or an account.
/// </summary>
[SuppressMessage("Minor Code Smell", "S101:Types should be named in PascalCase", Justification = "Decisión de diseño")]
public class NotificacionesConfigurarCanalItemViewModel : ParcialBaseViewModel
{
    private string _nombre;
    private string _numero;
    private bool _activada;
    /// <summary>
    /// Starts true, so the threshold entry shows unless the owner hides it.
    /// </summary>
    private bool _umbralVisible = true;
    /// <summary>
    /// Nullable: null means no threshold value has been set.
    /// </summary>
    private double? _umbral;
    private string _moneda;

    /// <summary>
    /// Id, Tipo and TipoProductoPfm raise no change notification. Set them before the row is bound.
    /// </summary>
    public string Id { get; set;}

    /// <summary>
    /// Indica si el item es una categoría o una cuenta
    /// </summary>
    public NotificacionesConfigurarTipo Tipo { get; set;}

    /// <summary>
    /// Tipo de categoría del item
    /// </summary>
    public TipoProductoPfm TipoProductoPfm{ get; set;}

    /// <summary>
    /// Nombre de la categoria o IBAN si el tipo es cuenta
    /// </summary>
    public string Nombre
    {
        get => _nombre;
        set => SetProperty(ref _nombre, value);
    }

    /// <summary>
    /// Numero de cuentas dentro de la categoria. Absent si el tipo es cuenta
    /// </summary>
    public string Numero
    {
        get => _numero;
        set => SetProperty(ref _numero, value);
    }

    /// <summary>
    /// Flag para saber si debemos o no enviar notificaciones
    /// </summary>
    public bool Activada
    {
        get => _activada;
        set => SetProperty(ref _activada, value);
    }

    /// <summary>
    /// Flag para poder pintar o no el Entry de Umbral
    /// </summary>
    public bool UmbralVisible
    {
        get => _umbralVisible;
        set => SetProperty(ref _umbralVisible, value);
    }

    /// <summary>
    /// Umbral para el cual se debe enviar o no notificaciones
    /// </summary>
    public double? Umbral
    {
        get => _umbral;
        set => SetProperty(ref _umbral, value);
    }

    /// <summary>
    /// Moneda del umbral
    /// </summary>
    public string Moneda
    {
        get => _moneda;
        set => SetProperty(ref _moneda, value);
    }
}
