/*
 * Splits each AirviaTech flight in the response into one flight per offer. Each copy keeps the
 * flight's itinerary, segments, provider and timing but holds a single-offer list. Every segment
 * is then stamped with its flight's segmentNumber.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Handlers.Commands;

internal class AirviaTechSeperateOffersCommandHandler : IRequestHandler<AirviaTechSeperateOffersCommand,
    List<AirviaTechFlightDTOModel>>
{
    public Task<List<AirviaTechFlightDTOModel>> Handle(AirviaTechSeperateOffersCommand inputParams,
        CancellationToken cancellationToken)
    {
        // A flight with three offers becomes three flights, and a flight with an empty offers list
        // disappears from the result.
        List<AirviaTechFlightDTOModel> result = inputParams.AirviaTechResponse.Response.flights
            .SelectMany(flight => flight.offers.Select(offer => new { offer, flight }))
            .Select(c => new AirviaTechFlightDTOModel()
            {
                itineraryId = c.flight.itineraryId,
                segmentNumber = c.flight.segmentNumber,
                directionType = c.flight.directionType,
                segments = c.flight.segments,
                provider = c.flight.provider,
                dayCrossCount = c.flight.dayCrossCount,
                totalFlightTimeInMinute = c.flight.totalFlightTimeInMinute,
                offers = new List<AirviaTechOfferDTOModel>() { c.offer }
            }).ToList();

        // Overwrites each segment's segmentNumber with the owning flight's value, which requires
        // each flight's segments to be non-null.
        foreach (AirviaTechFlightDTOModel flight in result)
        {
            foreach (AirviaTechFlightSegmentDTOModel flightSegment in flight.segments)
            {
                flightSegment.segmentNumber = flight.segmentNumber;
            }
        }

        return Task.FromResult(result);
    }
}
