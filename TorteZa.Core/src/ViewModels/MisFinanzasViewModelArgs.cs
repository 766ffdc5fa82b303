using System;

namespace TorteZa.Core.ViewModels;
public class MisFinanzasViewModelArgs :
    BaseViewModelArgs
{
    #region MPF-309

    /// <summary>
    /// Identifica que se ha navegado desde los filtros
    /// </summary>
    public bool NavegoDesdeFiltros
    {
        get; set;
    }

    /// <summary>
    /// Indica el Tab seleccionado a la vuelta del detalle. A NO true le quedara el por defecto
    /// </summary>
    public bool TabMiDiaDiaSeleccionado
    {
        get; set;
    }

    /// <summary>
    /// En caso de estar en Mi..., Dia..txt que debe de buscar
    /// </summary>
    public string MiDiaDiaTextoBusqueda
    {
        get; set;
    }

    /// <summary>
    /// En caso de n estar en Mi..., Dia..indica si hay que navegar a la busqueda avanzada
    /// </summary>
    public bool MiDiaDiaNavegarBusquedaAvanzada
    {
        get; set;
    }

    /// <summary>
    /// Indica el Tab seleccionado a la vuelta del detalle. A NO true le quedara el por defecto
    /// </summary>
    public bool TabMetaSeleccionado
    {
        get; set;
    }

    /// <summary>
    /// En caso de habernos sito a la distribucion del gasto hay que hacer scroll hasta ella
    /// </summary>
    public bool ScrollDistribucionGasto
    {
        get; set;
    }

    /// <summary>
    /// En caso que volvamos del detalle y desde calendario, se pinte la fecha seleccionado. para ER - 933. has de pasar la fecha seleccioanda en el calendario
    /// </summary>
    public DateTime FechaSeleccionada
    {
        get; set;
    } = DateTime.Today;

    #endregion

    public MisFinanzasViewModelArgs()
    {
    }
}
