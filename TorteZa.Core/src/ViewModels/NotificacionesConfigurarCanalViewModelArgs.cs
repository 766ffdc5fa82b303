/*
 * Input passed to the notification channel configuration screen. It carries item lists grouped by
 * product kind, display texts, the notification and identifier types, hidden products and a
 * SaldoCuenta flag.
 */
using System.Collections.Generic;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Notificaciones;

namespace TorteZa.Core.ViewModels;

public class NotificacionesConfigurarCanalViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// The caller builds these item view models. No list is created here, so each stays null unless
    /// set.
    /// </summary>
    public IList<NotificacionesConfigurarCanalItemViewModel> ElementosCuentas { get; set; }

    public IList<NotificacionesConfigurarCanalItemViewModel> ElementosTarjetas { get; set; }
    public IList<NotificacionesConfigurarCanalItemViewModel> ElementosCuentasDisponible { get; set; }
    public IList<NotificacionesConfigurarCanalItemViewModel> ElementosCuentasSaldo { get; set; }

    public string Titulo { get; set; }

    public string Selecciona { get; set; }

    public string Descripcion { get; set; }

    public IList<NotificacionesConfigurarCanalItemViewModel> Elementos { get; set; }

    public TipoNotificacion TipoNotificacion { get; set; }

    public TipoIdentificador TipoIdentificador { get; set; }

    /// <summary>
    /// Unlike the other collections, this one holds ProductoValor values rather than item view
    /// models.
    /// </summary>
    public List<ProductoValor> ElementosOcultos { get; set; }

    public bool SaldoCuenta { get; set; }
}
