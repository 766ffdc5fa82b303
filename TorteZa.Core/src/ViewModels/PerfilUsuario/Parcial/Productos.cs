/*
 * Bindable state of one product row: name and numbers, consult and operate permissions, order, a
 * hidden flag and an account class. The class has no logic, and each property only stores its
 * value through SetProperty. The two update commands are assigned by the owner and take a
 * Productos argument.
 */
using TorteZa.Core.Helpers;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels.PerfilUsuario.Parcial
{
    public class Productos : ParcialBaseViewModel
    {
    
        string nombre;
        public string Nombre { get => nombre; set => SetProperty(ref nombre, value); }

        string numero;
        public string Numero { get => numero; set => SetProperty(ref numero, value); }

        string numeroOfuscado;
        public string NumeroOfuscado { get => numeroOfuscado; set => SetProperty(ref numeroOfuscado, value); }

        /// <summary>
        /// Each permission has a value flag and a separate editable flag, so a screen can show a
        /// permission it cannot change; nothing here forces the two flags to agree.
        /// </summary>
        bool esConsultable;
        public bool EsConsultable { get => esConsultable; set => SetProperty(ref esConsultable, value); }

        bool _esConsultableEditable;
        public bool EsConsultableEditable
        {
            get => _esConsultableEditable;
            set => SetProperty(ref _esConsultableEditable, value);
        }

        bool esOperable;
        public bool EsOperable { get => esOperable; set => SetProperty(ref esOperable, value); }

        bool _esOperableEditable;
        public bool EsOperableEditable
        {
            get => _esOperableEditable;
            set => SetProperty(ref _esOperableEditable, value);
        }

        /// <summary>
        /// The string forms of the permissions sit beside the boolean flags and are not derived
        /// from them.
        /// </summary>
        string consultable;
        public string Consultable { get => consultable; set => SetProperty(ref consultable, value); }

        string operable;
        public string Operable { get => operable; set => SetProperty(ref operable, value); }

        /// <summary>
        /// Nullable, so an item can have no position at all.
        /// </summary>
        int? orden;
        public int? Orden { get => orden; set => SetProperty(ref orden, value); }

        bool isOculto;
        public bool IsOculto { get => isOculto; set => SetProperty(ref isOculto, value); }

        string claseCuenta;
        public string ClaseCuenta { get => claseCuenta; set => SetProperty(ref claseCuenta, value); }

        #region Comandos
        /// <summary>
        /// Typed with Productos so the bound command receives the row itself; neither command is
        /// created in this class.
        /// </summary>
        IMvxAsyncCommand<Productos> actualizarItemCommand;
        public IMvxAsyncCommand<Productos> ActualizarItemCommand { get => actualizarItemCommand; set => SetProperty(ref actualizarItemCommand, value); }

        IMvxAsyncCommand<Productos> actualizarItemConsultableCommand;
        public IMvxAsyncCommand<Productos> ActualizarItemConsultableCommand { get => actualizarItemConsultableCommand; set => SetProperty(ref actualizarItemConsultableCommand, value); }
        #endregion
    }
}
