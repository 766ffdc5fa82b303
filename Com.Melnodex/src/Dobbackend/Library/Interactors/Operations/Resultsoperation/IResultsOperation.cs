/*
 * Binds a Java interface to .NET, so that managed code can call a Java implementation of it or
 * supply its own. It has a read-only JsonResponse string, a ResultsResponse object and
 * StartOperation, which returns an ErrorCode. Each Register attribute pairs a member with its Java
 * method name and JNI signature, and names a handler on IResultsOperationInvoker in the
 * OnBoardingSDK assembly for routing calls across JNI.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Melnodex.Dobbackend.Library.Entities;

namespace Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.dobbackend.library.interactors.operations.resultsoperation']/interface[@name='ResultsOperation']"
	[Register ("com/melnodex/dobbackend/library/interactors/operations/resultsoperation/ResultsOperation", "", "Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationInvoker")]
	public interface IResultsOperation : global::Android.Runtime.IJavaObject, global::System.IDisposable, global::Java.Interop.IJavaPeerable
	{

		string? JsonResponse {
			[Register ("getJsonResponse", "()Ljava/lang/String;", "GetGetJsonResponseHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationInvoker, OnBoardingSDK")] get;
		}

		/// <summary>
		/// The Java ResultsResponse object is returned as its managed binding type, and the
		/// property may return null.
		/// </summary>
		global::Com.Melnodex.Dobbackend.Library.Entities.ResultsResponse? ResultsResponse {
			[Register ("getResultsResponse", "()Lcom/melnodex/dobbackend/library/entities/ResultsResponse;", "GetGetResultsResponseHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationInvoker, OnBoardingSDK")] get;
		}

		[Register ("startOperation", "()Lcom/melnodex/dobbackend/library/entities/ErrorCode;", "GetStartOperationHandler:Com.Melnodex.Dobbackend.Library.Interactors.Operations.Resultsoperation.IResultsOperationInvoker, OnBoardingSDK")]
		global::Com.Melnodex.Dobbackend.Library.Entities.ErrorCode? StartOperation ();

	}
}
