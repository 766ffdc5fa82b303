/*
 * Turns an Orden from the service into a list row whose title, subtitle and amount depend on the
 * order type, and keeps the original order for later use.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using System;


namespace TorteZa.Core.ViewModels
{
    public class CorreosCashOperacionListItemViewModel : ParcialBaseViewModel
    {
        AmountViewModel _importe;
        string _titulo;
        string _subtitulo;
        string _cuenta;
        TipoOrden tipoOperacion;
        CorreosCashEstadoLocalizado estado;
        public CorreosCashOperacionListItemViewModel() { }

        public CorreosCashOperacionListItemViewModel(Orden op)
        {
            // Only three order types set text and amount; any other type leaves Titulo, Subtitulo
            // and Importe null, while type, state, account and order are still filled in below.
            switch (op.TipoOrden)
            {
                case TipoOrden.DepositarSucursal:
                    // For branch deposits the title is the localized locator template filled with
                    // the locator, and the subtitle is the person's full name.
                    Titulo = string.Format(GetLocalizedText("Localizador"), op.Localizador);
                    Subtitulo = op.NombreCompleto;
                    Importe = new AmountViewModel(Convert.ToDouble(op.Importe), "€");
                    break;
                case TipoOrden.EnviarDomicilioEfectivoCorreosCash:
                    Titulo = op.NombreCompleto;
                    Subtitulo = op.DireccionEnvio;
                    Importe = new AmountViewModel(Convert.ToDouble(op.Importe), "€");
                    break;
                case TipoOrden.EnviarOficinaEfectivoCorreosCash:
                    Titulo = op.NombreCompleto;
                    // A cancelled office send with amount 0 gets an AmountViewModel with null
                    // Amount instead of a zero amount; any other amount is converted to double as
                    // usual.
                    if (op.Estado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.EstadoOrden.Cancelada || op.Estado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash.EstadoOrden.CanceladaOperador)
                    {
                        if (op.Importe == 0)
                            Importe = new AmountViewModel { Amount = null, Currency = "€" };
                        else
                            Importe = new AmountViewModel(Convert.ToDouble(op.Importe), "€");
                    }
                    else
                    {
                        Importe = new AmountViewModel(Convert.ToDouble(op.Importe), "€");
                    }
                    break;
            }
            TipoOperacion = op.TipoOrden;
            // The state's display name is looked up using the enum member's name as the localized
            // text key.
            Estado = new CorreosCashEstadoLocalizado
            {
                Estado = op.Estado,
                Nombre = GetLocalizedText(op.Estado.ToString())
            };
            Cuenta = op.NumeroCuenta;
            Operacion = op;
        }

        public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe , value); }
        public string Titulo { get => _titulo; set => SetProperty(ref _titulo, value); }
        public string Subtitulo { get => _subtitulo; set => SetProperty(ref _subtitulo, value); }
        public string Cuenta { get => _cuenta; set => SetProperty(ref _cuenta, value); }
        public TipoOrden TipoOperacion { get => tipoOperacion; set => SetProperty(ref tipoOperacion, value); }
        public CorreosCashEstadoLocalizado Estado { get => estado; set => SetProperty(ref estado, value); }
        /// <summary>
        /// Set only by the Orden constructor; the parameterless constructor leaves it null.
        /// </summary>
        public Orden Operacion { get; private set; }
    }
}
