/*
 * Shows a list of offices received as a JSON string in ListadoOficinasViewModelArgs and opens the
 * detail screen for the one the user selects. Initialize deserializes and filters the list, and
 * NoData then flags whether anything remains to show. Selecting an office serializes it back to
 * JSON and passes it to OficinaDetailViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Messages;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels
{
    public class ListadoOficinasViewModel : BaseViewModel<ListadoOficinasViewModelArgs>
    {
        #region Variables privadas, propiedades

        List<Oficina> _Oficinas;
        public List<Oficina> Oficinas
        {
            get { return _Oficinas; }
            set { SetProperty(ref _Oficinas, value); }
        }

        IMvxCommand _OficinaSelectedCommand;
        public IMvxCommand OficinaSelectedCommand
        {
            get
            {
                _OficinaSelectedCommand = _OficinaSelectedCommand ?? new MvxCommand<Oficina>(ofi => OficinaSelectedExecute(ofi));
                return _OficinaSelectedCommand;
            }
        }

        private bool _noData;
        public bool NoData
        {
            get
            {
                return _noData;
            }

            set
            {
                SetProperty(ref _noData, value);
            }
        }
        #endregion

        #region Ciclo de vida

        public override void Prepare()
        {
            base.Prepare();
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");

                List<Oficina> listOficinas = JsonConvert.DeserializeObject<List<Oficina>>(InputParameter.listOficinas);
                // Keeps only offices that have a Detalle and a non-default Categoria. For example,
                // of three entries where one has a null Detalle, two remain.
                Oficinas = listOficinas.Where(x => x.Detalle != null && x.Categoria != default(TipoMapaCategoria)).ToList();
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
            finally
            {
                // Runs even after a deserialization error, so NoData is true whenever Oficinas is
                // null or empty, and false when at least one office remains.
                NoData = (Oficinas != null && Oficinas.Count > 0) ? false : true;
            }
        }
        #endregion

        #region Ejecución de los eventos

        /// <summary>
        /// Receives the office as the command parameter. The detail view model gets it as a
        /// serialized string rather than as the object.
        /// </summary>
        private async void OficinaSelectedExecute(Oficina oficina)
        {
            try
            {

                string serializedOficina = JsonConvert.SerializeObject(oficina);

                await _navigationService.Navigate<OficinaDetailViewModel, OficinaDetailViewModelArgs>(new OficinaDetailViewModelArgs() { SerializedOficina = serializedOficina });
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, navigateBack: false);
            }
        }

        #endregion
    }
}
