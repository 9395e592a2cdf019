/*
 * Carries the provider revalidation reply, the number of passengers to seat and the reference
 * total price to the revalidation status check.
 */
using Application.DTOs.Api.Flights.Leopard.Reserve.Revalidate;
using Application.DTOs.Api.Flights.System.Shared;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Queries;

public class LeopardGetRevalidateStatusQuery:IRequest<FlightValidateStatusDTOModel>
{
	public ApiResponse<LeopardRevalidateResponseDTOModel> leopardRevalidationResponse { get; set; }
	public int passengerCount { get; set; }
	/// <summary>
	/// Compared for exact equality with the itinerary's TotalFare.
	/// </summary>
	public decimal netTotalPriceRef { get; set; }
}
