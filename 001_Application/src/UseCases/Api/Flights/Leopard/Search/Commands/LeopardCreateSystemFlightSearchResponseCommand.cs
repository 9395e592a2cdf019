/*
 * Bundles the client provider, the provider search request and the provider's ApiResponse to it.
 * Together they are the input to a request that yields the system FlightSearchResponseDTOModel.
 */
using Application.DTOs.Api.Flights.Leopard.FlightSearch;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Search.Commands;

public class LeopardCreateSystemFlightSearchResponseCommand:IRequest<FlightSearchResponseDTOModel>
{
	public ClientProvidersDTOModel ClientProvider { get; set; }

	public LeopardFlightSearchRequestDTOModel LeopardSearchRequest { get; set; }

	/// <summary>
	/// Kept wrapped in ApiResponse so the call's success flag travels with the payload.
	/// </summary>
	public ApiResponse<LeopardFlightSearchResponseDTOModel> LeopardSearchResponse { get; set; }
}
