/*
 * Screen for one tutorial video. Initialize copies the Enlace of the passed VideoTutorial into
 * UrlVideo, a bindable property exposed for the view.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AsiDeFacilVideoViewModelArgs : BaseViewModelArgs
    {
        public VideosTutorialesItemViewModel VideoTutorial { get; set; }
    }

    public class AsiDeFacilVideoViewModel : BaseReturnableWizardViewModel<AsiDeFacilVideoViewModelArgs>
    {
        private string _urlVideo;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;

        public AsiDeFacilVideoViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A null link becomes an empty string. The ?. guards only InputParameter, so a
                // null VideoTutorial throws into the catch below.
                UrlVideo = InputParameter?.VideoTutorial.Enlace != null ? InputParameter.VideoTutorial.Enlace : string.Empty;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            } 
            finally
            {
                IsBusy = false;
            }
        }

        #region Propiedades

        public string UrlVideo
        {
            get => _urlVideo;
            set
            {
                // SetProperty raises a change notification, so a view bound to UrlVideo updates
                // when the value is set.
                SetProperty(ref _urlVideo, value);
            }
        }

        #endregion Propiedades
    }
}
