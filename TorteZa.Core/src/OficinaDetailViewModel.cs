/*
 * Initialize fills Oficina and then derives IsTalvotix, OficinaHasTelefonos and the two item view
 * models from it, so every bound property depends on that one deserialization succeeding.
 * OficinaInfo carries the name, address and services text, while AdditionalInfo carries only fixed
 * localized schedule texts. The two commands are built on first access and use the injected call
 * and maps services. The directions command reads the Oficina property at the moment it runs.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using Newtonsoft.Json;

namespace TorteZa.Core
{
    /// <summary>
    /// Shows the branch received as JSON, with phone calls and directions; failures are routed to
    /// HandleTalvotixError.
    /// </summary>
    public class OficinaDetailViewModel : BaseViewModel<OficinaDetailViewModelArgs>
    {
        private Oficina _Oficina;
        public Oficina Oficina
        {
            get => _Oficina;
            set => SetProperty(ref _Oficina, value);
        }

        /// <summary>
        /// Set in Initialize from the branch category; it also decides which text GetServicios
        /// returns.
        /// </summary>
        private bool _IsTalvotix;
        public bool IsTalvotix
        {
            get => _IsTalvotix;
            set => SetProperty(ref _IsTalvotix, value);
        }

        /// <summary>
        /// True only when the branch has a Detalle whose Telefonos list holds at least one entry.
        /// </summary>
        private bool _OficinaHasTelefonos;
        public bool OficinaHasTelefonos
        {
            get => _OficinaHasTelefonos;
            set => SetProperty(ref _OficinaHasTelefonos, value);
        }

        private OficinaDetailItemViewModel _OficinaInfo;
        public OficinaDetailItemViewModel OficinaInfo
        {
            get => _OficinaInfo;
            set => SetProperty(ref _OficinaInfo, value);
        }

        private OficinaDetailItemViewModel _AdditionalInfo;
        public OficinaDetailItemViewModel AdditionalInfo
        {
            get => _AdditionalInfo;
            set => SetProperty(ref _AdditionalInfo, value);
        }

        readonly ILlamadaService _llamadaService;
        readonly IMapsService _mapsService;

        public OficinaDetailViewModel(ILlamadaService llamadaService, IMapsService mapsService)
        {
            // The title is set in the constructor, before Prepare or Initialize run, so it does
            // not depend on the branch.
            Title = GetLocalizedText("Title");
            _llamadaService = llamadaService;
            _mapsService = mapsService;
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        /// <summary>
        /// The base initialization is awaited before the serialized branch is read.
        /// </summary>
        public override async Task Initialize()
        {
            // obtenemos el objeto Oficina serializado
            await base.Initialize();
            try
            {
                // Deserialization throws when the input is missing or incomplete; the catch
                // handles that, leaving the page partly filled.
                var oficina = JsonConvert.DeserializeObject<Oficina>(InputParameter.SerializedOficina);
                Oficina = oficina;
                // Reading Categoria throws if deserialization produced no object, and that
                // exception lands in the catch below.
                IsTalvotix = Oficina.Categoria == TipoMapaCategoria.TALVOTIX;
                // Each null check short-circuits the next: no Detalle, or Detalle without
                // Telefonos, gives false rather than an exception, as does an empty list.
                OficinaHasTelefonos = Oficina.Detalle != null && Oficina.Detalle.Telefonos != null && Oficina.Detalle.Telefonos.Count > 0;

                OficinaInfo = new OficinaDetailItemViewModel
                {
                    Title = Oficina.Nombre,

                    Description1Title = GetLocalizedText("Direccion"),
                    Description1Line1 = Oficina.Detalle?.Direccion,

                    Description2Title = GetLocalizedText("Servicios"),
                    Description2 = GetServicios(Oficina),
                };


                // None of these texts depend on the branch, so this block is the same for every
                // branch.
                AdditionalInfo = new OficinaDetailItemViewModel
                {
                    Title = GetLocalizedText("InformacionAdicional"),

                    Description1Title = GetLocalizedText("HorarioGeneralOficina"),
                    Description1Line1 = GetLocalizedText("HorarioGeneralOficinaDesc"),

                    Description2Title = GetLocalizedText("HorarioGeneralInvierno"),
                    Description2 = GetLocalizedText("HorariosAviso"),
                };
            }
            catch (Exception ex)
            {

                // Any failure in the try block is handled here, including one raised while
                // building the item view models.
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Non-TALVOTIX branches show "--"; TALVOTIX ones show the ATM and ticket collection texts,
        /// or the plain branch text.
        /// </summary>
        private string GetServicios(Oficina oficina)
        {
            if (oficina.Categoria != TipoMapaCategoria.TALVOTIX)
            {
                return "--";
            }

            string texto;
            if (oficina.Cajero)
            {
                texto = GetLocalizedText("CajeroTalvotix") + "\n" + GetLocalizedText("RecogidaEntradas");  // recogida de entradas
            }
            else
            {
                texto = GetLocalizedText("OficinaTalvotix") ;
            }
            return texto;
        }

        #region CallSelectedNumberCommand
        private IMvxCommand _CallSelectedNumberCommand;
        /// <summary>
        /// The command is created on first access and then reused; its string parameter is the
        /// phone number chosen in the view.
        /// </summary>
        public IMvxCommand CallSelectedNumberCommand =>
            _CallSelectedNumberCommand ?? (_CallSelectedNumberCommand = new MvxCommand<string>(CallSelectedNumberExecute));
        /// <summary>
        /// Because this is async void, the command returns to the caller without waiting for the
        /// error handler to finish.
        /// </summary>
        private async void CallSelectedNumberExecute(string number)
        {
            try
            {
                _llamadaService.MarcarNumTelefono(number);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region ComoLlegarCommand
        IMvxCommand _ComoLlegarCommand;
        /// <summary>
        /// The lambda ignores any command parameter and always uses the current Oficina.
        /// </summary>
        public IMvxCommand ComoLlegarCommand => _ComoLlegarCommand ??
            (_ComoLlegarCommand = new MvxCommand(() => ComoLlegarExecute()));
        private async void ComoLlegarExecute()
        {
            try
            {
                // Any exception from the maps service goes to the same handler as the other
                // failures.
                _mapsService.OpenMap(Oficina);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion
    }
}
