/*
 * Copies an AgrDomiciliaciones record from the service contract into a view item, turning its
 * last-operation date into display text and its IBAN into the helper's format. The parameterless
 * constructor leaves every property at its default. The other constructor fills every property
 * except NuevaCuentaAsociada, NombreServicio and Error.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using TorteZa.Core.Helpers;
using System;

namespace TorteZa.Core.ViewModels;

public class DomiciliacionInfoViewModel : BaseViewModel
{
    public DomiciliacionInfoViewModel() { }

    public DomiciliacionInfoViewModel(AgrDomiciliaciones domiciliacion)
    {
        Ordenante = domiciliacion.NombreEmisor;
        Titular = domiciliacion.TitularDomiciliacion;
        // A missing date becomes an empty string. Otherwise the day, abbreviated month and year
        // are joined by slashes and every dot is removed, so a culture whose month abbreviation
        // ends in a dot shows the month without it.
        UltimaOperacion = domiciliacion.FechaUltimaOperacion.HasValue ? domiciliacion.FechaUltimaOperacion.Value.ToString("dd/MMM/yyyy").Replace(".","") : "";
        // The raw nullable date is kept next to its text form, which can no longer be compared as
        // a date.
        FechaUltimaOperacion = domiciliacion.FechaUltimaOperacion;
        CuentaAsociada = domiciliacion.Iban.ToTalvotixIbanFormat();
        NumeroAbonado = domiciliacion.ReferenciaAbonado;
        
        NumeroServicio = domiciliacion.NumeroServicio;
        PermiteCancelacion = domiciliacion.PermiteCancelacion;
        PermiteModificacion = domiciliacion.PermiteModificacion;
        ReferenciaDomiciliacion = domiciliacion.ReferenciaDomiciliacion;
        ReferenciaMandato = domiciliacion.ReferenciaMandato;
        TipoDomiciliacion = domiciliacion.TipoDomiciliacion;
        TipoReciboDomiciliacion = domiciliacion.TipoReciboDomiciliacion;
        Autorizacion = domiciliacion.Autorizacion;
    }

    public string Ordenante { get; set; }
    public string Titular { get; set; }
    public string UltimaOperacion { get; set; }
    public string CuentaAsociada { get; set; }
    public string NuevaCuentaAsociada { get; set; }
    public string NumeroAbonado { get; set; }
    public string NombreServicio { get; set; }
    public string NumeroServicio { get; set; }
    public bool PermiteCancelacion { get; set; }
    public bool PermiteModificacion { get; set; }
    public string ReferenciaDomiciliacion { get; set; }
    /// <summary>
    /// The private setter means only the constructor above assigns this value.
    /// </summary>
    public string ReferenciaMandato { get; private set; }
    public TipoDomiciliacion TipoDomiciliacion { get; set; }
    public TipoReciboDomiciliacion TipoReciboDomiciliacion { get; set; }
    public TipoAutorizacion Autorizacion { get; set; }

    
    public string Error { get; set; }
    public DateTime? FechaUltimaOperacion { get; set; }

    private bool _EstaSeleccionado;
    /// <summary>
    /// Unlike the auto-properties above, this one goes through SetProperty, so changing it raises a
    /// property-change notification.
    /// </summary>
    public bool EstaSeleccionado
    {
        get => _EstaSeleccionado;
        set => SetProperty(ref _EstaSeleccionado, value);
    }
}
