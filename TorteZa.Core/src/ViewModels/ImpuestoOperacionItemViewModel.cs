/*
 * Represents one row of the tax operation list, filled by MappingImpuestos from a service
 * operation. Each setter goes through SetProperty, so bound views are notified of changes. The
 * list view model sets IsSelected on every row when one is chosen and reads PermiteAnulacion to
 * show the cancel action.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;

namespace TorteZa.Core.ViewModels;
public class ImpuestoOperacionItemViewModel : ParcialBaseViewModel
{
    private Guid idOperacion;
    private Guid idOperacionPadre;
    private string _nombre;
    private string _fecha;
    private AmountViewModel _importe;
    private EstadoOperacionConsultaImpuestoEnum _estadoConsulta;
    private bool _permiteAnulacion;
    private bool isSelected;

    public Guid IdOperacion
    {
        get
        {
            return idOperacion;
        }
        set
        {
            SetProperty(ref idOperacion, value);
        }
    }

    public Guid IdOperacionPadre
    {
        get
        {
            return idOperacionPadre;
        }
        set
        {
            SetProperty(ref idOperacionPadre, value);
        }
    }

    public string Nombre
    {
        get
        {
            return _nombre;
        }
        set
        {
            SetProperty(ref _nombre, value);
        }
    }

    /// <summary>
    /// Already formatted as text by the mapping, with dots removed from the month abbreviation.
    /// </summary>
    public string Fecha
    {
        get
        {
            return _fecha;
        }
        set
        {
            SetProperty(ref _fecha, value);
        }
    }

    public AmountViewModel Importe
    {
        get
        {
            return _importe;
        }
        set
        {
            SetProperty(ref _importe, value);
        }
    }

    public EstadoOperacionConsultaImpuestoEnum EstadoConsulta
    {
        get
        {
            return _estadoConsulta;
        }
        set
        {
            SetProperty(ref _estadoConsulta, value);
        }
    }

    /// <summary>
    /// When this row is selected, this value becomes the list view model's AnularVisible.
    /// </summary>
    public bool PermiteAnulacion
    {
        get
        {
            return _permiteAnulacion;
        }
        set
        {
            SetProperty(ref _permiteAnulacion, value);
        }
    }
    /// <summary>
    /// Set for every row on each new selection, so at most the rows sharing the chosen IdOperacion
    /// are flagged as selected.
    /// </summary>
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
        set
        {
            SetProperty(ref isSelected, value);
        }
    }
}
