/*
 * Response models for finance charts share the base FinanzasResponse, which carries error state.
 * Each subclass implements CreateEmpty to reset itself to an empty shape. The default
 * CreateEmptyWithError calls CreateEmpty and then sets HasErrors and ErrorString. Composite
 * responses create each child and call its CreateEmpty, so one call on the root yields a full
 * empty tree. Some responses keep a NoData flag that their data setter recomputes.
 */
using System.Collections.Generic;
using System.Linq;
using TorteZa.Core.Models;

namespace TorteZa.Core.Managers.Models
{
    public class CategoriaFinanzas
    {
        public int IdCategoria { get; set; }
        public OldSerie Serie { get; set; }

        /// <summary>
        /// This is a static factory that returns a new instance, unlike the response classes, whose
        /// CreateEmpty resets the current object.
        /// </summary>
        public static CategoriaFinanzas CreateEmpty()
        {
            return new CategoriaFinanzas
            {
                IdCategoria = 0,
                Serie = OldSerie.CreateEmpty()
            };
        }
    }

    public class ComerciosTopResponse : FinanzasResponse
    {
        private List<ComercioFinanzas> _comerciosFinanzas;
        /// <summary>
        /// The flag starts true, so an instance whose list was never assigned reports no data.
        /// </summary>
        private bool _comerciosFinanzasNoData = true;

        public List<ComercioFinanzas> ComerciosFinanzas
        {
            get => _comerciosFinanzas;
            // The value must not be null, because Count is read on it. The flag is true only for
            // an empty list.
            set
            {
                _comerciosFinanzas = value;
                _comerciosFinanzasNoData = _comerciosFinanzas.Count == 0;
            }
        }

        public bool ComerciosFinanzasNoData => _comerciosFinanzasNoData;

        public override void CreateEmpty()
        {
            // Assigning through the property rather than the field keeps ComerciosFinanzasNoData
            // in step, so it becomes true here.
            ComerciosFinanzas = new List<ComercioFinanzas>();
        }
    }
    public class ComparativaIngresosGastosCategoriasCompletaResponse : FinanzasResponse
    {
        public ComparativaIngresosGastosCategoriasResponse ComparativaIngresosGastosCategorias { get; set; }
        public ComparativaIngresosGastosResponse ComparativaIngresosGastos { get; set; }

        /// <summary>
        /// Existing children are replaced, not reused. The inherited CreateEmptyWithError sets the
        /// error only on this object; the children keep HasErrors false.
        /// </summary>
        public override void CreateEmpty()
        {
            ComparativaIngresosGastosCategorias = new ComparativaIngresosGastosCategoriasResponse();
            ComparativaIngresosGastosCategorias.CreateEmpty();
            ComparativaIngresosGastos = new ComparativaIngresosGastosResponse();
            ComparativaIngresosGastos.CreateEmpty();

        }
    }

    public class ComparativaIngresosGastosCategoriasResponse : FinanzasResponse
    {
        public IngresosGastosCategoriasResponse IngresosGastosCategorias1 { get; set; }
        public IngresosGastosCategoriasResponse IngresosGastosCategorias2 { get; set; }

        public override void CreateEmpty()
        {
            IngresosGastosCategorias1 = new IngresosGastosCategoriasResponse();
            IngresosGastosCategorias1.CreateEmpty();
            IngresosGastosCategorias2 = new IngresosGastosCategoriasResponse();
            IngresosGastosCategorias2.CreateEmpty();

        }
    }
    public class ComparativaIngresosGastosResponse : FinanzasResponse
    {
        public IngresosGastosResponse IngresosGastos1 { get; set; }
        public IngresosGastosResponse IngresosGastos2 { get; set; }

        public override void CreateEmpty()
        {
            IngresosGastos1 = new IngresosGastosResponse();
            IngresosGastos1.CreateEmpty();
            IngresosGastos2 = new IngresosGastosResponse();
            IngresosGastos2.CreateEmpty();

        }
    }
    public class IngresosGastosCategoriasCompletaResponse : FinanzasResponse
    {
        public IngresosGastosResponse IngresosGastosResponse { get; set; }
        public IngresosGastosCategoriasResponse IngresosGastosCategoriasResponse { get; set; }

        /// <summary>
        /// Unlike the other composites this keeps children that are already set and creates only
        /// the missing ones.
        /// </summary>
        public override void CreateEmpty()
        {
            (this.IngresosGastosResponse ?? (this.IngresosGastosResponse = new IngresosGastosResponse())).CreateEmpty();
            (this.IngresosGastosCategoriasResponse ?? (this.IngresosGastosCategoriasResponse = new IngresosGastosCategoriasResponse())).CreateEmpty();
        }

        /// <summary>
        /// The error is passed down so each child also ends with HasErrors set. The parent flags
        /// are then set directly, because base.CreateEmptyWithError is not called.
        /// </summary>
        public override void CreateEmptyWithError(string errorString)
        {
            (this.IngresosGastosResponse ?? (this.IngresosGastosResponse = new IngresosGastosResponse())).CreateEmptyWithError(errorString);
            (this.IngresosGastosCategoriasResponse ?? (this.IngresosGastosCategoriasResponse = new IngresosGastosCategoriasResponse())).CreateEmptyWithError(errorString);
            HasErrors = true;
            ErrorString = errorString;
        }

    }
    public class EstimadoPorCategoriaResponse : FinanzasResponse
    {
        public double Valor { get; set; }
        public double Estimado { get; set; }
        public MisFinanzasTipoSerieEnum TipoCategoria { get; set; }
        /// <summary>
        /// Only TipoCategoria is reset. Valor, Estimado and both dates keep whatever values they
        /// already had.
        /// </summary>
        public override void CreateEmpty()
        {
            TipoCategoria = MisFinanzasTipoSerieEnum.Ingresos;
        }
        /// <summary>
        /// Para el estimado de Reformas
        /// </summary>
        public System.DateTime FechaGastoActual { get; set; }
        /// <summary>
        /// Para el estimado de Reformas
        /// </summary>
        public System.DateTime FechaGastoAnioAnterior { get; set; }
    }

    public class FeedMovimientosInformeResponse : FinanzasResponse
    {
        /// <summary>
        /// These are public fields rather than properties.
        /// </summary>
        public IEnumerable<PFMTransaccion> Movimientos;
        public bool HayMasMovimientos;

        public override void CreateEmpty()
        {
            Movimientos = new List<PFMTransaccion>();
            // An empty result still reports that more movements are available.
            HayMasMovimientos = true;
        }
    }

    public abstract class FinanzasResponse
    {
        public bool HasErrors { get; set; }
        public string ErrorString { get; set; }

        public abstract void CreateEmpty();

        /// <summary>
        /// CreateEmpty runs first and the error flags are set afterwards. An override that skips
        /// the base call must set HasErrors and ErrorString itself.
        /// </summary>
        public virtual void CreateEmptyWithError(string errorString)
        {
            CreateEmpty();
            HasErrors = true;
            ErrorString = errorString;
        }
    }
    public class GastosResponse : FinanzasResponse
    {
        private OldSerie _gastos;
        private bool _gastosNoData = true;

        public OldSerie Gastos
        {
            get => _gastos;
            set
            {
                _gastos = value;
                // The flag is true when every group nets to zero, and also when the list is empty.
                // For example, Neto values 0 and 0 give true, while 0 and 12.5 give false.
                // Agrupaciones must not be null.
                _gastosNoData = _gastos.Agrupaciones.All(a => a.Neto == 0);
            }
        }

        public bool GastosNoData => _gastosNoData;

        public override void CreateEmpty()
        {
            // The empty list makes All return true, so GastosNoData becomes true.
            Gastos = new OldSerie {Agrupaciones = new List<OldAgrupacion>()};
        }
    }
}
