/*
 * Holds the state of a signing form that can ask for an SMS key, a signing key or card coordinates
 * typed on an on-screen keypad. The constructor chooses which inputs are shown from the type of
 * the operation object. The key and coordinate setters refresh the can-execute state of
 * ExternalFirmarCommand, which the owner assigns, and of the keypad commands.
 * WriteCoordenadaCommand appends keypad characters up to MaxCoordenadasSize,
 * BorradoCoordenadaCommand removes the last one, and AceptarCoordenadasCommand hides the keypad.
 * GetCoordenadaTarjetaValue then turns the typed characters into their positions in Teclado,
 * written as decimal or hexadecimal according to TipoTeclado.
 */
using System.Collections.Generic;
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class FirmaViewModel : BaseLocatizationViewModel
{
    #region Campos
    private bool _IsClaveSMSVisible;
    private string _ClaveSMS;
    private bool _IsClaveFirmaVisible;
    IMvxCommand visualizarClaveFirmaCommand;
    private bool claveFirmaVisible;
    private string _ClaveFirma;
    private bool _IsCoordenadaTarjetaVisible;
    private string _CoordenadaTarjeta;
    private string _PosicionCoordenadaTarjeta;
    private string _HintCoordenadaTarjeta;
    private bool coordenadaTarjetaVisible;
    IMvxCommand visualizarCoordenadaTarjetaCommand;
    private List<string> _Teclado;
    private bool _IsTecladoVisible;
    private TipoFirma _Firma;
    private TipoTecladoFirma _TipoTeclado;
    private int _MaxCoordenadasSize;
    private IMvxCommand _externalFirmarCommand;
    private IMvxCommand _WriteCoordenadaCommand;
    private IMvxCommand _BorradoCoordenadaCommand;
    private IMvxCommand _AceptarCoordenadasCommand;
    #endregion Campos

    #region Propiedades
    /// <summary>
    /// Leaves every input hidden and Firma at its enum default value.
    /// </summary>
    public FirmaViewModel() { }

    public FirmaViewModel(object operacion, bool showNumIdentificacion = false)
    {
        InitFirma(operacion);
        ShowNumIdentificacion = showNumIdentificacion;
        // App.Usuario may be null; NumIdentificacion then stays null even when
        // ShowNumIdentificacion is true.
        if (App.Usuario != null)
        {
            NumIdentificacion = App.Usuario.CodigoUsuario;
        }
    }


    public bool ShowNumIdentificacion { get; set; }
    public string NumIdentificacion { get; set; }

    /// <summary>
    /// Each of the six recognised operation types gets the same setup: only the signing key is
    /// visible and Firma is PIN. Any other type leaves the visibility flags and Firma untouched,
    /// and the keypad is hidden in every case.
    /// </summary>
    private void InitFirma(object operacion)
    {
        if (operacion is DevolucionReciboInfoViewModel)
        {
            DevolucionReciboInfoViewModel DevolverRecibo = (DevolucionReciboInfoViewModel)operacion;
            //Parámetros por defecto
            IsClaveSMSVisible = false;
            IsCoordenadaTarjetaVisible = false;
            IsClaveFirmaVisible = true;
            Firma = TipoFirma.PIN;
        }
        else if (operacion is DomiciliacionesActualizarViewModel)
        {
            IsClaveSMSVisible = false;
            IsCoordenadaTarjetaVisible = false;
            IsClaveFirmaVisible = true;
            Firma = TipoFirma.PIN;
        }
        else if (operacion is GdprModificacionFinalidadesViewModel)
        {
            IsClaveSMSVisible = false;
            IsCoordenadaTarjetaVisible = false;
            IsClaveFirmaVisible = true;
            Firma = TipoFirma.PIN;
        }
        else if (operacion is PagoImpuestosFirmaViewModel)
        {
            IsClaveSMSVisible = false;
            IsCoordenadaTarjetaVisible = false;
            IsClaveFirmaVisible = true;
            Firma = TipoFirma.PIN;
        }
        else if (operacion is BuzonAsuntosPendientesDetalleViewModel)
        {
            //Parámetros por defecto
            IsClaveSMSVisible = false;
            IsCoordenadaTarjetaVisible = false;
            IsClaveFirmaVisible = true;
            Firma = TipoFirma.PIN;
        }
        else if (operacion is CambioModalidadTarjetaFirmaViewModel)
        {
            IsClaveSMSVisible = false;
            IsCoordenadaTarjetaVisible = false;
            IsClaveFirmaVisible = true;
            Firma = TipoFirma.PIN;
        }
        IsTecladoVisible = false;
    }

    public bool IsClaveSMSVisible
    {
        get => _IsClaveSMSVisible;
        set => SetProperty(ref _IsClaveSMSVisible, value);
    }

    public string ClaveSMS
    {
        get => _ClaveSMS;
        set
        {
            SetProperty(ref _ClaveSMS, value);
            // ExternalFirmarCommand must be assigned before ClaveSMS is set, because the setter
            // calls it without a null check.
            ExternalFirmarCommand.RaiseCanExecuteChanged();
        }
    }

    public bool IsClaveFirmaVisible
    {
        get => _IsClaveFirmaVisible;
        set => SetProperty(ref _IsClaveFirmaVisible, value);
    }

    #region Ambos campos son contraseñas, pero mostramos la información normal hasta que el usuario presione en el icono.
    public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
    private void ExecuteVisualizarClaveFirmaCommand()
    {
        ClaveFirmaVisible = !ClaveFirmaVisible;
    }

    public bool ClaveFirmaVisible
    {
        get => claveFirmaVisible;
        set => SetProperty(ref claveFirmaVisible, value);
    }

    public string ClaveFirma
    {
        get => _ClaveFirma;
        set
        {
            SetProperty(ref _ClaveFirma, value);
            // Same requirement as ClaveSMS: ExternalFirmarCommand has to exist before this setter
            // runs.
            ExternalFirmarCommand.RaiseCanExecuteChanged();
        }
    }
    #endregion

    public bool IsCoordenadaTarjetaVisible
    {
        get => _IsCoordenadaTarjetaVisible;
        set => SetProperty(ref _IsCoordenadaTarjetaVisible, value);
    }

    public string CoordenadaTarjeta
    {
        get => _CoordenadaTarjeta;
        set
        {
            SetProperty(ref _CoordenadaTarjeta, value);
            // All three commands depend on the coordinate text, so each one re-queries its
            // can-execute state. ExternalFirmarCommand must already be assigned here as well.
            AceptarCoordenadasCommand.RaiseCanExecuteChanged();
            BorradoCoordenadaCommand.RaiseCanExecuteChanged();
            ExternalFirmarCommand.RaiseCanExecuteChanged();
        }
    }

    public string PosicionCoordenadaTarjeta
    {
        get => _PosicionCoordenadaTarjeta;
        set => SetProperty(ref _PosicionCoordenadaTarjeta, value);
    }

    public string HintCoordenadaTarjeta
    {
        get => _HintCoordenadaTarjeta;
        set => SetProperty(ref _HintCoordenadaTarjeta, value);
    }

    public bool CoordenadaTarjetaVisible
    {
        get => coordenadaTarjetaVisible;
        set => SetProperty(ref coordenadaTarjetaVisible, value);
    }

    public IMvxCommand VisualizarCoordenadaTarjetaCommand => visualizarCoordenadaTarjetaCommand ??= new MvxCommand(ExecuteVisualizarCoordenadaTarjetaCommand);
    private void ExecuteVisualizarCoordenadaTarjetaCommand()
    {
        CoordenadaTarjetaVisible = !CoordenadaTarjetaVisible;
    }

    public List<string> Teclado
    {
        get => _Teclado;
        set => SetProperty(ref _Teclado, value);
    }

    public bool IsTecladoVisible
    {
        get => _IsTecladoVisible;
        set => SetProperty(ref _IsTecladoVisible, value);
    }

    public TipoFirma Firma
    {
        get => _Firma;
        set => SetProperty(ref _Firma, value);
    }

    public TipoTecladoFirma TipoTeclado
    {
        get => _TipoTeclado;
        set => SetProperty(ref _TipoTeclado, value);
    }

    public int MaxCoordenadasSize
    {
        get => _MaxCoordenadasSize;
        set => SetProperty(ref _MaxCoordenadasSize, value);
    }

    public IMvxCommand ExternalFirmarCommand
    {
        get => _externalFirmarCommand;
        set => SetProperty(ref _externalFirmarCommand, value);
    }

    /// <summary>
    /// Appends one keypad character per call while the text is shorter than MaxCoordenadasSize. For
    /// example, with a size of 3 and "12" typed, "5" gives "125" and further presses are ignored.
    /// </summary>
    public IMvxCommand WriteCoordenadaCommand => _WriteCoordenadaCommand ??= new MvxCommand<string>(str => WriteCoordenadaExecute(str), str => CanWriteCoordenadaExecute(str));
    private void WriteCoordenadaExecute(string str)
    {
        int numCaracteres = string.IsNullOrEmpty(CoordenadaTarjeta) ? 0 : CoordenadaTarjeta.Length;
        if (MaxCoordenadasSize > numCaracteres)
            CoordenadaTarjeta += str;
    }
    /// <summary>
    /// Keypad input is accepted only while the coordinate field is shown; the character itself is
    /// not checked.
    /// </summary>
    private bool CanWriteCoordenadaExecute(string str)
    {
        return IsCoordenadaTarjetaVisible;
    }

    public IMvxCommand BorradoCoordenadaCommand => _BorradoCoordenadaCommand ??= new MvxCommand(() => BorradoCoordenadaExecute(), () => CanBorradoCoordenadaExecute());
    private void BorradoCoordenadaExecute()
    {
        // Expects non-empty text, which CanBorradoCoordenadaExecute requires. Removing through the
        // setter also refreshes the three commands.
        if (_CoordenadaTarjeta.Length > 0)
            CoordenadaTarjeta = _CoordenadaTarjeta.Substring(0, _CoordenadaTarjeta.Length - 1);
    }
    private bool CanBorradoCoordenadaExecute()
    {
        return !string.IsNullOrEmpty(_CoordenadaTarjeta) && IsCoordenadaTarjetaVisible;
    }

    public IMvxCommand AceptarCoordenadasCommand => _AceptarCoordenadasCommand ??= new MvxCommand(() => AceptarCoordenadasExecute(), () => CanAceptarCoordenadasExecute());
    /// <summary>
    /// Accepting only hides the keypad; the typed value is read later through
    /// GetCoordenadaTarjetaValue.
    /// </summary>
    private void AceptarCoordenadasExecute()
    {
        IsTecladoVisible = false;
    }
    private bool CanAceptarCoordenadasExecute()
    {
        // Text made only of whitespace cannot be accepted.
        return !string.IsNullOrWhiteSpace(CoordenadaTarjeta);
    }

    #endregion Propiedades

    #region Métodos
    /// <summary>
    /// Splits the string into one-character strings, so "A7" gives ["A", "7"]. Null or empty input
    /// gives an empty list.
    /// </summary>
    private List<string> BuildTeclado(string teclado)
    {
        var list = new List<string>();
        if (!string.IsNullOrEmpty(teclado))
        {
            for (int i = 0; i < teclado.Length; i++)
            {
                list.Add(teclado.Substring(i, 1));
            }
        }

        return list;
    }

    /// <summary>
    /// Each typed character is replaced by its index in Teclado, so the returned value encodes
    /// keypad positions rather than the characters themselves.
    /// </summary>
    public string GetCoordenadaTarjetaValue()
    {
        if (!string.IsNullOrEmpty(CoordenadaTarjeta))
        {
            var coordenadas = BuildTeclado(CoordenadaTarjeta);
            var valueToSend = string.Empty;

            switch (TipoTeclado)
            {
                case TipoTecladoFirma.Normal:
                    coordenadas.ForEach(coor =>
                    {
                        // Decimal index: with Teclado ["5","9","2"] and "92" typed, the result is
                        // "12". An index of 10 or more adds two digits, and a character missing
                        // from Teclado adds "-1".
                        valueToSend += Teclado.FindIndex(x => x.Equals(coor)).ToString();
                    });
                    break;

                case TipoTecladoFirma.Hexadecimal:
                    coordenadas.ForEach(coor =>
                    {
                        // Hexadecimal index: index 11 adds "B", and the -1 of a missing character
                        // becomes "FFFFFFFF".
                        valueToSend += Teclado.FindIndex(x => x.Equals(coor)).ToString("X");
                    });
                    break;
            }

            // A TipoTeclado other than these two leaves the result empty.
            return valueToSend;

        }

        return string.Empty;
    }
    #endregion Métodos
}
