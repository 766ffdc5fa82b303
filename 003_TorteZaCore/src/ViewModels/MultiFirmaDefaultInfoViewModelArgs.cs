using TorteZa.Core.Converters;
using TorteZa.Core.Managers.Flows.OperationReferenceFlow;
using TorteZa.Core.Models.DAO;
using TorteZa.Core.Managers.Locations;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Localization;
using TorteZa.Core.Models.ApiKeys;
using TorteZa.Core.Resources;
using TorteZa.Core.Services.ApiKeysService;
using TorteZa.Core.Services.DeviceRiskNotificationService;
using TorteZa.Core.Services.EnvironmentService;
using TorteZa.Core.Services.LevantarRestriccionesService;
using TorteZa.Core.Services.ProducerService;
using TorteZa.Core.Services.SessionManager;
using TorteZa.Core.Jaltatix.Facades.Traspasos.Resources;
using TorteZa.Core.ViewModels.OperationReference;
using TorteZa.Core.ViewModels.Resources;
using TorteZa.Core.Services.Monitoring;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.LimitesOperacionesAdhesion;
using MvvmCross;
using TorteZa.Core.Managers.Constantes;
using TorteZa.Core.Models;
using TorteZa.Core.Resources.LimitesOperacionesAdhesion;
using TorteZa.Core.Localization.CommonLocalization;
using TorteZa.Core.Airship.BusinessLogic.Sesion.Shared.ViewModels;
using TorteZa.Core.Airship.BusinessLogic.Sesion.Shared.Services;
using TorteZa.Core.Airship.BusinessLogic.Sesion.Shared.ViewModels;
using TorteZa.Core.Airship.BusinessLogic.Sesion.Shared.Manager;
using TorteZa.Core.Managers.IDs;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument with the same shape as the other multi-signature detail arguments: the
    /// pending item and whether it is already signed.
    /// </summary>
    public class MultiFirmaDefaultInfoViewModelArgs
    {
        public FirmasPendientesItemViewModel FirmaPendiente { get; set; }

        public bool EsOperacionFirmada { get; set; }
    }
}
