/*
 * Screen model that lists a fund's regulatory documents and lets the user open one or share them
 * all. Initialize fetches the list from the funds manager using the input key, then copies the
 * input name; errors go to the shared error handler, and the busy flag is cleared either way. The
 * single-document command opens one PDF through the document manager. The download-all command
 * saves each listed document to the cache directory and passes the files to the platform share
 * sheet. After a successful open or share, an analytics state is tracked.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services;
using System.Linq;
using MvvmCross.Commands;
using static MvvmCross.Mvx;

namespace TorteZa.Core.ViewModels
{
	public class BuscadorFondosInformacionReglamentariaViewModel : BaseViewModel<BuscadorFondosInformacionReglamentariaViewModelArgs>
	{

		private IMvxAsyncCommand _cerrarCommand;

		private string nombre;

		private IList<FondosDocumentos> documentosFondos;

		public BuscadorFondosInformacionReglamentariaViewModel()
		{
		}

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				// LoadData runs before Nombre is set, so a failed fetch skips the assignment and
				// leaves Nombre unset.
				await LoadData();
				Nombre = InputParameter.Nombre;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, true, "Client Operation", "");
			}
			finally
			{
				IsBusy = false;
			}
		}

		private async Task LoadData()
		{
			var response = await IoCProvider
				.Resolve<IFondosManager>()
				.ObtenerDocumentosCuentaFondo(InputParameter.ClaveValor);

			// A null response or null Documentos gives a null list, not an empty one.
			DocumentosFondos = response?.Documentos?.ToList();
		}

		public IMvxAsyncCommand CerrarCommand
		{
			get
			{
				// Created on first access and cached, so later reads return the same command
				// instance.
				return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => { await ExecuteCerrarCommand(); }));
			}
		}

		private async Task ExecuteCerrarCommand()
		{
			try
			{
				await _navigationService.Close(this);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "");
			}
		}

		private IMvxAsyncCommand descargarTodosCommand;
		public IMvxAsyncCommand DescargarTodosCommand
		{
			get
			{
				return descargarTodosCommand ?? (descargarTodosCommand = new MvxAsyncCommand(async () => { await ExecuteDescargarTodosCommand(); }));
			}
		}

		async Task ExecuteDescargarTodosCommand()
		{
			try
			{
				var _documentManager = IoCProvider.Resolve<IDocumentManager>();
				List<ShareFile> filesShare = new List<ShareFile>();

				IsBusy = true; 
				await Task.Delay(1000);
				foreach (var _documento in DocumentosFondos)
				{
					// A ".pdf" suffix is added when the upper-cased name lacks it. This changes
					// the document's own Nombre, so running the command again adds no second
					// suffix: "Folleto" becomes "Folleto.pdf".
					if (!_documento.Nombre.ToUpper().EndsWith(".PDF"))
					{
						_documento.Nombre = _documento.Nombre + ".pdf";
					}

					var filename = await _documentManager.DownloadFile(_documento.Url, _documento.Nombre);
					// The returned name is joined to the cache directory; a null name yields the
					// cache directory path itself.
					filesShare.Add(new ShareFile(System.IO.Path.Combine(FileSystem.CacheDirectory, filename ?? "")));
				}
				// Busy is turned off before sharing, so the indicator is not shown while the share
				// request is awaited.
				IsBusy = false; 

				await Share.RequestAsync(new ShareMultipleFilesRequest
				{
					Title = "Informacion Reglamentaria",
					Files = filesShare
				});


				// Tracked only if every download and the share request finish without throwing.
				DescargaMultiplesAdobe();

			}
			catch (Exception ex)
			{
				IsBusy = false;
				await HandleTalvotixError(ex, false, "Client Operation", "");
			}
		}


		private IMvxAsyncCommand<FondosDocumentos> descargarDocumentoCommand;
		public IMvxAsyncCommand<FondosDocumentos> DescargarDocumentoCommand
		{
			get
			{
				return descargarDocumentoCommand ?? (descargarDocumentoCommand = new MvxAsyncCommand<FondosDocumentos>(async (FondosDocumentos documento) => { await ExecuteDescargarDocumentoCommand(documento); }));
			}
		}

		private async Task ExecuteDescargarDocumentoCommand(FondosDocumentos documento)
		{
			var _documentManager = IoCProvider.Resolve<IDocumentManager>();

			try
			{
				IsBusy = true;
				var filename = documento.Nombre;
				// Unlike download-all, the suffix goes on a local copy, so documento.Nombre stays
				// unchanged and is passed as the last argument.
				if (!filename.ToUpper().EndsWith(".PDF"))
				{
					filename = filename + ".pdf";
				}

				// The saved name is the current date as ddMMyyyy plus an underscore, then the
				// suffixed name, for example "ddMMyyyy_Folleto.pdf".
				await _documentManager.OpenPdf(documento.Url, DateTime.Now.ToString("ddMMyyyy") + "_" + filename, documento.Nombre);

				DescargaUnicaAdobe(filename);

			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "");
			}
			finally
			{
				IsBusy = false;
			}
		}

		public string Nombre
		{
			get { return nombre; }
			set { SetProperty(ref nombre, value); }
		}

		public IList<FondosDocumentos> DocumentosFondos
		{
			get { return documentosFondos; }
			set { SetProperty(ref documentosFondos, value); }
		}

		#region Adobe

		private void DescargaUnicaAdobe(string nombreArchivo)
		{
			TrackState(new DataLayerBuilder()
				.WithSubsections(
					"fondos", 
					"buscador", 
					InputParameter?.Flat?.ProcessOrigin, "", "", "")
				.WithProductType("fondos").WithProcessType("operativa cliente")
				.WithEventCategory("descargas").WithEventAction("unica")
				.WithEventDetail("fondos").WithEventLabel(nombreArchivo)
				.WithEvent("event35").Build());
		}

		private void DescargaMultiplesAdobe()
		{
			TrackState(new DataLayerBuilder()
				.WithSubsections(
					"fondos",
					"buscador",
					InputParameter?.Flat?.ProcessOrigin, "", "", "")
				.WithProductType("fondos").WithProcessType("operativa cliente")
				.WithEventCategory("descargas").WithEventAction("multiple")
				.WithEventDetail("fondos").WithEventLabel("informacion reglamentaria")
				.WithEvent("event35").Build());
		}

		#endregion

	}
}
