/*
 * Wraps a PFM category model as a bindable tree node that can be selected. The constructor builds
 * child nodes recursively from the model's subcategories, and each child keeps a reference to its
 * parent. When a child becomes selected, it calls its parent's private notifier, which raises
 * SubcategoriaSeleccionadaChanged on that parent with the child as argument. Only the direct
 * parent is told; the event does not climb further up the tree.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class PfmCategoriaItemViewModel : MvvmCross.ViewModels.MvxNotifyPropertyChanged
    {
        private bool _estaSeleccionado;
        private ObservableCollection<PfmCategoriaItemViewModel> _subcategorias;
        private Models.PFMCategoria _categoria { get; set; }

        public event EventHandler<PfmCategoriaItemViewModel> SubcategoriaSeleccionadaChanged;

        public bool EstaSeleccionado
        {
            get => _estaSeleccionado;
            set
            {
                // Returning on an unchanged value avoids a repeated property change and a repeated
                // parent notification.
                if (_estaSeleccionado == value) return;
                _estaSeleccionado = value;
                RaisePropertyChanged(nameof(EstaSeleccionado));

                // Only a change to selected notifies the parent; deselecting a child raises
                // nothing upward.
                if (CategoriaPadre != null && _estaSeleccionado)
                {
                    CategoriaPadre.OnSubcategoriaSeleccionadaChanged(this);
                }
            }
        }

        /// <summary>
        /// This is null for nodes made with the one-argument constructor, which are treated as
        /// roots.
        /// </summary>
        public PfmCategoriaItemViewModel? CategoriaPadre { get; private set; }

        public ObservableCollection<PfmCategoriaItemViewModel> Subcategorias
        {
            get => _subcategorias;
            set
            {
                _subcategorias = value;
                RaisePropertyChanged(nameof(Subcategorias));
            }
        }

        public PfmCategoriaItemViewModel(Models.PFMCategoria categoria) : this(null, categoria) { }

        public PfmCategoriaItemViewModel(PfmCategoriaItemViewModel? categoriaPadre, Models.PFMCategoria categoria)
        {
            _categoria = categoria ?? throw new System.ArgumentNullException(nameof(categoria), "Parameter categoria cannot be null.");
            CategoriaPadre = categoriaPadre;

            // A category whose subcategory list is null or empty leaves Subcategorias null, not an
            // empty collection, so bindings must handle null.
            if (categoria.Subcategorias != null && categoria.Subcategorias.Any())
            {
                Subcategorias = new ObservableCollection<PfmCategoriaItemViewModel>();
                foreach (var subCategoria in categoria.Subcategorias)
                {
                    Subcategorias.Add(new PfmCategoriaItemViewModel(this, subCategoria));
                }
            }
        }

        public int Id => _categoria.Id;
        public string Nombre => _categoria.Nombre;
        public int Orden => _categoria.Orden;

        public Models.PFMCategoria GetCategoria()
        {
            return _categoria;
        }

        /// <summary>
        /// It is private but still reachable from child instances, because they are the same class.
        /// </summary>
        private void OnSubcategoriaSeleccionadaChanged(PfmCategoriaItemViewModel subcategoria)
        {
            SubcategoriaSeleccionadaChanged?.Invoke(this, subcategoria);
        }

        #region Command

        private IMvxCommand _seleccionarCommand;
        /// <summary>
        /// It is typed MvxCommand&lt;bool&gt;, but the bool is ignored: executing always sets
        /// EstaSeleccionado to true and never deselects.
        /// </summary>
        public IMvxCommand SeleccionarCommand =>
            _seleccionarCommand ?? (_seleccionarCommand = new MvxCommand<bool>(SeleccionarExecute));

        private void SeleccionarExecute(bool state)
        {
            EstaSeleccionado = true;
        }
        #endregion
    }
}
