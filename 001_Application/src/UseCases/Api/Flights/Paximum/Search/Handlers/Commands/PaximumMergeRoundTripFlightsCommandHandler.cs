/*
 * Turns a Paximum search result that lists outbound and return legs as separate flights into
 * combined round-trip flights. Each outbound is paired with every return whose group key contains
 * its own, and the pair's IDs, items, offers and keys are joined. A dictionary records how many
 * offers came from the outbound leg, so a second pass can give each offer back its own leg's group
 * key. The response object is changed in place and returned.
 */
using Application.UseCases.Api.Flights.Paximum.Search.Commands;
using Application.Objects.Shared;
using MediatR;
using Application.DTOs.Api.Flights.Paximum.FlightSearch;

namespace Application.UseCases.Api.Flights.Paximum.Search.Handlers.Commands;

internal class PaximumMergeRoundTripFlightsCommandHandler : IRequestHandler<PaximumMergeRoundTripFlightsCommand, ApiResponse<PaximumFlightSearchResponseDTOModel>>
{
    public Task<ApiResponse<PaximumFlightSearchResponseDTOModel>> Handle(PaximumMergeRoundTripFlightsCommand inputParams, CancellationToken cancellationToken)
    {
        // A flight counts as outbound or return when any item has segment number 1 or 2, so a
        // flight with both segments lands in both lists.
        var outbounds = inputParams.PaximumResponse.Response.Body.Flights.Where(c => c.Items.Any(d => d.SegmentNumber == 1)).ToList();
        var returnFlights = inputParams.PaximumResponse.Response.Body.Flights.Where(c => c.Items.Any(d => d.SegmentNumber == 2)).ToList();
        var outboundOfferCounts = new Dictionary<PaximumFlightDTOModel, int>();

        // Cross join, kept only where the return key contains the outbound key as a substring.
        // Outbounds or returns with no partner are dropped from the result.
        var resultInbound = (from outboundFlight in outbounds
                             from returnFlight in returnFlights
                             select new { outboundFlight, returnFlight })
            .Where(b => b.returnFlight.GroupKey.Contains(b.outboundFlight.GroupKey))
            .Select(b =>
            {
                var fligth = new PaximumFlightDTOModel();

                fligth.Provider = b.outboundFlight.Provider != null ? b.outboundFlight.Provider : b.returnFlight.Provider;
                fligth.Id = b.outboundFlight.Id + "|" + b.returnFlight.Id;
                fligth.Items = ((b.outboundFlight.Items == null)
                    ? new List<PaximumFlightItemDTOModel>() : b.outboundFlight.Items).Concat(
                    (b.returnFlight.Items == null)
                    ? new List<PaximumFlightItemDTOModel>() : b.returnFlight.Items).ToList();
                fligth.Offers = ((b.outboundFlight.Offers == null)
                    ? new List<PaximumFlightOfferDTOModel>() : b.outboundFlight.Offers).Concat(
                    (b.returnFlight.Offers == null)
                    ? new List<PaximumFlightOfferDTOModel>() : b.returnFlight.Offers).ToList();
                fligth.GroupKey = b.outboundFlight.GroupKey + "|" + b.returnFlight.GroupKey;
                // Offers were concatenated outbound first, so this count marks where return offers
                // begin. Example: outbound key "G1" with 2 offers and return key "G1R" give merged
                // key "G1|G1R"; offers 0 and 1 get "G1" and offer 2 gets "G1R".
                outboundOfferCounts[fligth] = b.outboundFlight.Offers == null ? 0 : b.outboundFlight.Offers.Count();
                return fligth;
            }).ToList();

        foreach (var flight in resultInbound)
        {
            // Outbound offers come first and take the outbound key; the rest take the return key. An
            // outbound key containing "|" would split in the wrong place.
            var outboundOfferCount = outboundOfferCounts[flight];
            for (var i = 0; i < flight.Offers.Count(); i++)
            {
                flight.Offers[i].GroupKey = i < outboundOfferCount
                    ? flight.GroupKey.Substring(0, flight.GroupKey.IndexOf("|"))
                    : flight.GroupKey.Substring(flight.GroupKey.IndexOf("|") + 1, flight.GroupKey.Length - flight.GroupKey.IndexOf("|") - 1);
            }
        }
        inputParams.PaximumResponse.Response.Body.Flights = resultInbound;
        return Task.FromResult<ApiResponse<PaximumFlightSearchResponseDTOModel>>((ApiResponse<PaximumFlightSearchResponseDTOModel>)inputParams.PaximumResponse);
    }
}
