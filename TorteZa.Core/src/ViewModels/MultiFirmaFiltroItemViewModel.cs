/*
 * Holds the criteria of a filter: a date range, an amount range kept both as text and as
 * AmountViewModel, and lists of products, operations, creating users, expiry dates and states.
 * Each list setter stores the list through SetProperty and then rebuilds a matching
 * comma-separated string, which is empty for a null or empty list. Activo reads the criteria to
 * tell whether any filter is in effect.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class MultiFirmaFiltroItemViewModel : ParcialBaseViewModel
    {
        private DateTime? _FechaDesde;
        public DateTime? FechaDesde
        {
            get => _FechaDesde;
            set => SetProperty(ref _FechaDesde, value);
        }

        private DateTime? _FechaHasta;
        public DateTime? FechaHasta
        {
            get => _FechaHasta;
            set => SetProperty(ref _FechaHasta, value);
        }

        private List<string> _producto;
        public List<string> Producto 
        {
            get => _producto;
            set
            {
                // The string is rebuilt after SetProperty even when the list is unchanged; for
                // example ["A", "B"] yields "A, B", and both null and an empty list yield an empty
                // string.
                SetProperty(ref _producto, value); 
                if (value != null && value.Count > 0)
                {
                    ProductoStr = String.Join(", ", value);
                }
                else
                {
                    ProductoStr = string.Empty; 
                }
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification of its own, so it changes only through
        /// the Producto setter or a direct assignment, and bound views are not told of the change.
        /// </summary>
        public string ProductoStr { get; set; } 

        private List<string> _operacion;
        public List<string> Operacion
        {
            get => _operacion;
            set
            {
                SetProperty(ref _operacion, value); 
                if (value != null && value.Count > 0)
                {
                    OperacionStr = String.Join(", ", value); 
                }
                else
                {
                    OperacionStr = string.Empty; 
                }
            }
        }

        public string OperacionStr { get; set; }

        private string _ImporteDesde;
        public string ImporteDesde
        {
            get => _ImporteDesde;
            set => SetProperty(ref _ImporteDesde, value);
        }

        private string _ImporteHasta;
        public string ImporteHasta
        {
            get => _ImporteHasta;
            set => SetProperty(ref _ImporteHasta, value);
        }

        /// <summary>
        /// Neither Amount property is read by Activo; only the text values ImporteDesde and
        /// ImporteHasta count toward it.
        /// </summary>
        public AmountViewModel ImporteDesdeAmount { get; set; }

        public AmountViewModel ImporteHastaAmount { get; set; }

        private List<string> _usuarioCreador;
        public List<string> UsuarioCreador
        {
            get => _usuarioCreador;
            set
            {
                SetProperty(ref _usuarioCreador, value);
                if (value != null && value.Count > 0)
                {
                    UsuarioCreadorStr = String.Join(", ", value);
                }
                else
                {
                    UsuarioCreadorStr = string.Empty;
                }
            }
        }

        public string UsuarioCreadorStr { get; set; }

        private List<string> _fechaCaducidad;
        public List<string> FechaCaducidad
        {
            get => _fechaCaducidad;
            set
            {
                SetProperty(ref _fechaCaducidad, value);
                if (value != null && value.Count > 0)
                {
                    FechaCaducidadStr = String.Join(", ", value);
                }
                else
                {
                    FechaCaducidadStr = string.Empty;
                }
            }
        }

        public string FechaCaducidadStr { get; set; }

        private List<EstadoFirmaCore> _estadoOperacion;
        public List<EstadoFirmaCore> EstadoOperacion
        {
            get => _estadoOperacion;
            set
            {
                SetProperty(ref _estadoOperacion, value);
                if (value != null && value.Count > 0)
                {
                    // String.Join calls ToString on each EstadoFirmaCore element, so the text
                    // produced depends on that type's ToString.
                    EstadoOperacionStr = String.Join(", ", value);
                }
                else
                {
                    EstadoOperacionStr = string.Empty;
                }
            }
        }

        public string EstadoOperacionStr { get; set; }

        public bool Activo
        {
            get
            {
                // Returns false only when every criterion is empty. Each list and its string are
                // both tested, so a string assigned directly with no list still makes the filter
                // active. Example: with only FechaHasta set, the first clause fails and the result
                // is true.
                if (!FechaDesde.HasValue && !FechaHasta.HasValue && (Producto == null || Producto.Count <= 0) && string.IsNullOrEmpty(ProductoStr) &&
                    (Operacion == null || Operacion.Count <= 0) && string.IsNullOrEmpty(OperacionStr) && string.IsNullOrEmpty(ImporteDesde) && string.IsNullOrEmpty(ImporteHasta) &&
                    (UsuarioCreador == null || UsuarioCreador.Count <= 0) && string.IsNullOrEmpty(UsuarioCreadorStr) && (FechaCaducidad == null || FechaCaducidad.Count <= 0) &&
                    string.IsNullOrEmpty(FechaCaducidadStr) && (EstadoOperacion == null || EstadoOperacion.Count <= 0) && string.IsNullOrEmpty(EstadoOperacionStr))
                    return false;
                return true;
            }
        }
    }
}
