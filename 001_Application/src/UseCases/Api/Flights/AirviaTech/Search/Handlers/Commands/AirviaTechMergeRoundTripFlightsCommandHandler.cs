/*
 * Builds round-trip flights by pairing outbound legs (segmentNumber 1) with inbound legs
 * (segmentNumber 2) whose offers share a group key. Keyless offers first get the key "***" in
 * place, so they pair with other keyless offers instead of vanishing. Each side is then flattened
 * to one row per flight, offer and group key, and the two sides are inner-joined on that key. One
 * leg can therefore appear in many round trips, and legs with no match are dropped. Each pair
 * becomes a new flight with segmentNumber 3, joined identifiers, concatenated segments, summed
 * durations and both offers.
 */
using Application.DTOs.Api.Flights.AirviaTech.Shared;
using Application.UseCases.Api.Flights.AirviaTech.Search.Commands;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Search.Handlers.Commands;

internal class AirviaTechMergeRoundTripFlightsCommandHandler
    : IRequestHandler<AirviaTechMergeRoundTripFlightsCommand, List<AirviaTechFlightDTOModel>>
{
    public Task<List<AirviaTechFlightDTOModel>> Handle(
        AirviaTechMergeRoundTripFlightsCommand inputParams,
        CancellationToken cancellationToken)
    {
        var outbounds = inputParams.AirviaTechFlights
            .Where(f => f.segmentNumber == 1)
            .ToList();
        // This must run before flattening, because an offer with an empty or null key list would
        // give no rows and could never join.
        outbounds = AddStarToEmptyFlights(outbounds);
        var inbounds = inputParams.AirviaTechFlights
            .Where(f => f.segmentNumber == 2)
            .ToList();
        inbounds = AddStarToEmptyFlights(inbounds);

        // Gives one row per group key, so an offer with keys "A" and "B" yields two rows that join
        // independently.
        var outboundOffers = outbounds
            .SelectMany(f => f.offers
                .SelectMany(o => o.groupKeys
                    .Select(gk => new
                    {
                        GroupKey = gk,
                        Offer = o,
                        Flight = f,
                    })))
            .ToList();

        var inboundOffers = inbounds
            .SelectMany(f => f.offers
                .SelectMany(o => o.groupKeys
                    .Select(gk => new
                    {
                        GroupKey = gk,
                        Offer = o,
                        Flight = f,
                    })))
            .ToList();

        // With an inner join, 2 outbound rows and 3 inbound rows sharing a key give 6 round trips.
        // A key found on one side only gives none. Two offers that share two keys pair twice.
        var roundTripFlights = outboundOffers
            .Join(inboundOffers,
                o => o.GroupKey,
                i => i.GroupKey,
                (o, i) => new
                {
                    Outbound = o,
                    Inbound = i,
                })
            .Select(joinedItem => new AirviaTechFlightDTOModel
            {
                itineraryId = joinedItem.Outbound.Flight.itineraryId + "|" + joinedItem.Inbound.Flight.itineraryId,
                segmentNumber = 3,
                directionType = "RoundTrip",
                segments = (joinedItem.Outbound.Flight.segments ?? new List<AirviaTechFlightSegmentDTOModel>())
                    .Concat(joinedItem.Inbound.Flight.segments ?? new List<AirviaTechFlightSegmentDTOModel>())
                    .ToList(),
                provider = new AirviaTechProviderDTOModel()
                {
                    providerKey = joinedItem.Outbound.Flight.provider?.providerKey + "|" +
                                  joinedItem.Inbound.Flight.provider?.providerKey,
                    displayName = joinedItem.Outbound.Flight.provider?.displayName + "|" +
                                  joinedItem.Inbound.Flight.provider?.displayName,
                    pendingPossible = joinedItem.Outbound.Flight.provider?.pendingPossible == true
                                      && joinedItem.Inbound.Flight.provider?.pendingPossible == true,
                    providerType = joinedItem.Outbound.Flight.provider?.providerType + "|" +
                                   joinedItem.Inbound.Flight.provider?.providerType,
                },
                dayCrossCount = joinedItem.Outbound.Flight.dayCrossCount + joinedItem.Inbound.Flight.dayCrossCount,
                totalFlightTimeInMinute = joinedItem.Outbound.Flight.totalFlightTimeInMinute +
                                          joinedItem.Inbound.Flight.totalFlightTimeInMinute,
                offers = new List<AirviaTechOfferDTOModel>
                {
                    joinedItem.Outbound.Offer,
                    joinedItem.Inbound.Offer,
                },
            })
            .ToList();

        return Task.FromResult(roundTripFlights);
    }

    /// <summary>
    /// Changes the offers in place and returns the same list. It expects every flight's offers list
    /// to be non-null.
    /// </summary>
    private List<AirviaTechFlightDTOModel> AddStarToEmptyFlights(List<AirviaTechFlightDTOModel> flights)
    {
        foreach (AirviaTechFlightDTOModel flight in flights)
        {
            foreach (AirviaTechOfferDTOModel offer in flight.offers)
            {
                if ((offer.groupKeys == null) || !offer.groupKeys.Any())
                {
                    if (offer.groupKeys == null)
                    {
                        offer.groupKeys = new List<string>();
                    }

                    // Offers that already have keys are left alone, so "***" joins only with other
                    // keyless offers or with a real key equal to "***".
                    offer.groupKeys.Add("***");
                }
            }
        }

        return flights;
    }
}
