/*
 * Turns a personal-finance transaction into a feed row view model and groups rows for display. The
 * constructor copies fields from the transaction and classifies the movement as income, spending
 * or excluded from its category type. It then links the movement to a matching account or card
 * from the lists passed in and sets the masking state for amounts. MovimientoFeedGroup wraps a
 * keyed, ordered set of rows and adds a total that is computed on each read.
 */
using System.ComponentModel;
using System.Web;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Logging;
using Newtonsoft.Json;
using static System.Math;

namespace TorteZa.Core.ViewModels;

public class MovimientoFeedGroup : TorteZa.Core.Models.ItemGroup<PfmFeedMovimientoViewModel>
{
    public MovimientoFeedGroup(int orden, string key,
        IEnumerable<PfmFeedMovimientoViewModel> items) : base(orden, key, items)
    {
    }

    /// <summary>
    /// Recomputed on every read as the sum of the item amounts, with the currency of the first
    /// item, or empty for an empty group. For example, 10 and -4 give 6. Any exception while
    /// summing, such as an item without Amount, yields null instead.
    /// </summary>
    public AmountViewModel Sumatorio
    {
        get
        {
            try
            {
                return new AmountViewModel
                {
                    Amount = this.Sum(item => item.Amount.Amount),
                    Currency = this.FirstOrDefault() != null ? this.FirstOrDefault().Amount.Currency : string.Empty
                };
            }
            catch
            {
                return null;
            }
        }
    }
}

public class PfmFeedMovimientoViewModel : ParcialBaseViewModel
{
    public enum TipoCategoriaOperacion
    {
        Ingresos,
        Gastos,
        Excluidos
    }

    private bool _Seleccionado;
    private TipoCategoriaOperacion _TipoCategoria;
    private readonly string INGRESOS = "Income";
    private readonly string GASTOS = "Expenses";
    private readonly string AHORROS = "Savings";
    private readonly string EXCLUIDO = "Excluded";
    private bool _EsMovimientoGasto;
    private bool _EsMovimientoIngreso;
    private bool _EsOtroMovimiento;
    private bool _EsSaldoPositivo;
    private bool _ImporteDiscretoVisible;

    public PfmFeedMovimientoViewModel(TorteZa.Core.Models.PFMTransaccion transaccion, 
        IEnumerable<CuentaManagerModel> cuentas, 
        IEnumerable<TarjetaManagerModel> tarjetas)
    {
        // Runs before any category fields are copied from the transaction.
        transaccion.SetCategories();
        this.PfmId = transaccion.Id.ToString();
        this.TalvotixPfmId = transaccion.IdMovimientoPFM;
        this.Fecha = transaccion.Fecha;
        this.Concepto = transaccion.Concepto.ToCamelCaseText();
        this.Description = transaccion.Descripcion;
        // Amount has to be set before TipoCategoria, because that setter reads Amount.AmountValue
        // to set EsSaldoPositivo.
        this.Amount = new AmountViewModel(transaccion.Cantidad, "€");
        this.Categoria = transaccion.Categoria;
        this.SubCategoria = transaccion.SubCategoria;
        this.TipoOperacion = Categoria.TipoCategoria;
        // Only the exact strings "Expenses" and "Income" map to their kinds. "Savings",
        // "Excluded", any other value and null all become Excluidos.
        this.TipoCategoria = TipoOperacion switch
        {
            "Expenses" => TipoCategoriaOperacion.Gastos,
            "Income" => TipoCategoriaOperacion.Ingresos,
            _ => TipoCategoriaOperacion.Excluidos
        };
        this.TipoProducto = transaccion.AccountCategory;
        
        // Movements from "talvotix" in any letter case get no bank icon key, while other banks
        // keep their id as given.
        this.IconoBancoKey = transaccion.BancoId?.ToLower() != "talvotix" ? transaccion.BancoId : string.Empty;
        
        // An account row matches the first account whose internal id starts with the transaction's
        // number, ignoring case. Without a match, the alias falls back to the product category
        // name, and the number and IBAN stay null.
        if (this.TipoProducto == Models.TipoProducto.CUENTA)
        {
            var cuenta = cuentas.FirstOrDefault(x => x.IdInternoCuenta.StartsWith(transaccion.NumCuenta, System.StringComparison.OrdinalIgnoreCase));
            this.AliasProductoAsociado = cuenta != null ? cuenta.Alias : transaccion.AccountCategory.ToString();
            if (cuenta != null)
            {
                this.NumeroProductoAsociado = cuenta.Numero; 
                this.IbanProductoAsociado = cuenta.Iban;
            }
        }
        else if (this.TipoProducto == Models.TipoProducto.TARJETA)
        {
            // Cards match on their number in the same way, and both the number and the IBAN field
            // receive the card number. Products that are neither an account nor a card keep a null
            // alias.
            var tarjeta = tarjetas.FirstOrDefault(x => x.Numero.StartsWith(transaccion.NumCuenta, System.StringComparison.OrdinalIgnoreCase));
            this.AliasProductoAsociado = tarjeta != null ? tarjeta.Alias : transaccion.AccountCategory.ToString();
            if (tarjeta != null)
            {
                this.NumeroProductoAsociado = tarjeta.Numero;
                this.IbanProductoAsociado = tarjeta.Numero;
            }
        }

        this.ImporteDiscreto = $"**** €";
        this.ImporteDiscretoVisible = App.OcultarInfoSensibleGeneral.HasValue ? App.OcultarInfoSensibleGeneral.Value : false;
        this.Seleccionado = false;
    }

    public string PfmId { get; set; }
        
    public string TalvotixPfmId { get; set; }
    
      
    /// <summary>
    /// An empty or null TalvotixPfmId marks a movement from another bank.
    /// </summary>
    public bool EsOtroBanco() => string.IsNullOrEmpty(this.TalvotixPfmId);

    public DateTime Fecha { get; set; }
    
    public string Concepto { get; set; }
    
    public string Description { get; set; }
    
    public bool UltimoDelPeriodo { get; set; }

    public string TipoOperacion { get; set; }

    public AmountViewModel Amount { get; set; }

    public TorteZa.Core.Models.TipoProducto TipoProducto { get; set; }

    public string IconoBancoKey { get; set; }

    public TorteZa.Core.Models.PFMCategoria Categoria { get; set; }
    
    public TorteZa.Core.Models.PFMCategoria SubCategoria { get; set; }
    
    public string NumeroProductoAsociado { get; set; }
    
    public string AliasProductoAsociado { get; set; }
    
    public string IbanProductoAsociado { get; set; }
    
    
    public bool Seleccionado
    {
        get => _Seleccionado;
        set => SetProperty(ref _Seleccionado, value);
    }
    
    public TipoCategoriaOperacion TipoCategoria
    {
        get => _TipoCategoria;
        set
        {
            SetProperty(ref _TipoCategoria, value);
            // On a fresh instance, as in the constructor, exactly one of the three kind flags ends
            // up true. This setter only ever sets a flag to true.
            if (value == TipoCategoriaOperacion.Gastos)
            {
                this.EsMovimientoGasto = true;
            }
            else if (value == TipoCategoriaOperacion.Ingresos)
            {
                this.EsMovimientoIngreso = true;
            }
            else
            {
                this.EsOtroMovimiento = true;
            }
            
            this.EsSaldoPositivo = Amount.AmountValue > 0;
        }
    }

    public bool EsMovimientoGasto
    {
        get => _EsMovimientoGasto;
        set => SetProperty(ref _EsMovimientoGasto, value);
    }

    public bool EsMovimientoIngreso
    {
        get => _EsMovimientoIngreso;
        set => SetProperty(ref _EsMovimientoIngreso, value);
    }

    public bool EsOtroMovimiento
    {
        get => _EsOtroMovimiento;
        set => SetProperty(ref _EsOtroMovimiento, value);
    }

    public bool EsSaldoPositivo
    {
        get => _EsSaldoPositivo;
        set => SetProperty(ref _EsSaldoPositivo, value);
    }

    public string DescripcionProductoAsociado
    {
        get
        {
            // Needs both the alias and the number, and shows the last four characters of the
            // number behind a mask. For example, "123456789" gives "**6789". A number shorter than
            // four characters would make Substring throw.
            if (!string.IsNullOrEmpty(AliasProductoAsociado) && !string.IsNullOrEmpty(NumeroProductoAsociado))
            {
                return "**" + NumeroProductoAsociado.Substring(NumeroProductoAsociado.Length - 4, 4);
            }

            return string.Empty;
        }
    }
    
    /// <summary>
    /// Fixed masked text paired with ImporteDiscretoVisible. The constructor takes that flag from
    /// the global hide-sensitive-info setting, and it is false when the setting is unset.
    /// </summary>
    public string ImporteDiscreto { get; set; }

    public bool ImporteDiscretoVisible
    {
        get => _ImporteDiscretoVisible;
        set => SetProperty(ref _ImporteDiscretoVisible, value);
    }
}
