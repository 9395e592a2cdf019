/*
 * Decides whether a revalidated flight can still be reserved, checking in this order. First it
 * checks whether the call succeeded, then whether a priced itinerary exists. Next it compares
 * seats on the first segment of the first option against the passenger count, and finally the
 * total fare against the reference price. The first failing check returns IsValid false, with
 * FM201 for a missing itinerary or too few seats and FM205 for a price difference.
 */
using Application.DTOs.Api.Flights.System.Shared;
using Application.Enums.Api;
using Application.UseCases.Api.Flights.Leopard.Reserve.Queries;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Reserve.Handlers.Queries;

public class LeopardGetRevalidateStatusQueryHandler:IRequestHandler<LeopardGetRevalidateStatusQuery,FlightValidateStatusDTOModel>
{
	public Task<FlightValidateStatusDTOModel> Handle(LeopardGetRevalidateStatusQuery inputParams, CancellationToken cancellationToken)
	{
		// A failed call returns no error code, which sends the failed-response handler to its
		// generic branch that reads the revalidation response.
		if (!inputParams.leopardRevalidationResponse.IsSuccess)
		{
			return Task.FromResult(new FlightValidateStatusDTOModel
			{
				IsValid = false
			});
		}

		if (inputParams.leopardRevalidationResponse.Response.Result.PricedItinerary == null)
		{
			return Task.FromResult(new FlightValidateStatusDTOModel
			{
				IsValid = false,
				FlightErrorCode = FlightErrorCode.FM201
			});
		}

		// Only the first segment of the first option is checked. If SeatsRemaining does not parse,
		// TryParse leaves 0, so any positive passenger count fails. For example, " 5 " trims to 5,
		// which passes for 3 passengers and fails for 6.
		if (inputParams.leopardRevalidationResponse.Response.Result.PricedItinerary != null)
		{

			//Seats remaining check
			Int32.TryParse(inputParams.leopardRevalidationResponse.Response.Result.PricedItinerary.OriginDestinationOptions
				.First().FlightSegments.First().SeatsRemaining.Trim(), out int seatsRemaining);

			if (seatsRemaining < inputParams.passengerCount)
			{
				return Task.FromResult(new FlightValidateStatusDTOModel
				{
					IsValid = false,
					FlightErrorCode = FlightErrorCode.FM201
				});
			}
		}

		//Price change check
		if (inputParams.leopardRevalidationResponse.Response.Result?.PricedItinerary.AirItineraryPricingInfo.ItinTotalFare.TotalFare !=
		    inputParams.netTotalPriceRef)
		{
			// The comparison is exact decimal equality. A TotalFare of 120.50 matches a reference
			// of 120.5, but any difference, up or down, gives FM205.
			return Task.FromResult(new FlightValidateStatusDTOModel
			{
				IsValid = false,
				FlightErrorCode = FlightErrorCode.FM205
			});
		}

		return Task.FromResult(new FlightValidateStatusDTOModel
		{
			IsValid = true
		});
	}
}
