/*
 * Returns the itinerary of one request as its proposal groups, each with its flight segments, and
 * attaches per-passenger-type baggage allowances to every segment. The baggage rows for the whole
 * request are loaded first in one query. The groups and segments are then projected and run
 * through ExecuteQuery. Finally an in-memory lookup fills checked and hand baggage for each
 * segment. Durations are always returned as 0, and dates come out both as Gregorian and as solar
 * calendar strings.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Extentions.Shared;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries;

public class GetRequestItineraryInfoQueryHandler : IRequestHandler<GetRequestItineraryInfoQuery, List<TempRequestItineraryInfoDTOModel>>
{
    #region Ctor

    private readonly IRepository<RequestFlightProposalGroupsModel> _repository;
    /// <summary>
    /// Read separately from the group projection; its rows are matched to segments in memory rather
    /// than joined in the query.
    /// </summary>
    private readonly IRepository<RequestFlightProposalGroupDetailBaggagesModel> _requestFlightProposalGroupDetailBaggagesRepository;

    public GetRequestItineraryInfoQueryHandler(IRepository<RequestFlightProposalGroupsModel> repository,
                                               IRepository<RequestFlightProposalGroupDetailBaggagesModel> requestFlightProposalGroupDetailBaggagesRepository)
    {
        _repository = repository;
        _requestFlightProposalGroupDetailBaggagesRepository = requestFlightProposalGroupDetailBaggagesRepository;
    }

    #endregion

    public async Task<List<TempRequestItineraryInfoDTOModel>> Handle(GetRequestItineraryInfoQuery inputParams, CancellationToken cancellationToken)
    {
        // Filters from segment through group and proposal up to the request, so only baggage
        // belonging to this request's segments is loaded.
        var baggages = await _requestFlightProposalGroupDetailBaggagesRepository.GetWhereAsync(c => c.RequestFlightProposalGroupDetail.RequestFlightProposalGroup.RequestFlightProposal.RequestId == inputParams.RequestId);

        // Built here but not yet run. A segment without an ArrivalDateTime gets empty arrival
        // strings, while DepartureDateTime is unwrapped with Value and so is expected on every
        // segment.
        var GetQuery = _repository.Where(c => c.RequestFlightProposal.RequestId == inputParams.RequestId)
                                  .Select(c => new TempRequestItineraryInfoDTOModel
                                  {
                                      AirlineCode = c.AirlineCode,
                                      CabinClass = c.CabinClassName,
                                      DestinationCode = c.DestinationCode,
                                      OriginCode = c.OriginCode,
                                      StopCount = c.NumberOfStops,
                                      TripDuration = 0,

                                      /*---------===Start ItineraryInfoDetails===---------*/
                                      ItineraryInfoDetails = c.RequestFlightProposalGroupDetails.Select(d => new TempRequestItineraryInfoDetailsDTOModel
                                      {
                                          Id = d.Id,
                                          Aircraft = d.Aircraft,
                                          AirlineCode = d.MarketingAirline,
                                          DepartureDate = d.DepartureDateTime!.Value.ToDateShortFormatString(Enums.Shared.CalendarType.Gregorian),
                                          DepartureDate_Shamsi = d.DepartureDateTime!.Value.ToDateShortFormatString(Enums.Shared.CalendarType.Solar),
                                          DepartureTime = d.DepartureDateTime.Value.ToTimeFormatString(),
                                          ArrivalDate = d.ArrivalDateTime.HasValue ? d.ArrivalDateTime!.Value.ToDateShortFormatString(Enums.Shared.CalendarType.Gregorian) : string.Empty,
                                          ArrivalDate_Shamsi = d.ArrivalDateTime.HasValue ? d.ArrivalDateTime!.Value.ToDateShortFormatString(Enums.Shared.CalendarType.Solar) : string.Empty,
                                          ArrivalTime = d.ArrivalDateTime.HasValue ? d.ArrivalDateTime.Value.ToTimeFormatString() : string.Empty,
                                          OriginCode = d.OriginCode,
                                          FlightClass = d.FlightClass,
                                          FlightDuration = 0,
                                          DestinationCode = d.DestinationCode,
                                          FlightNumber = d.FlightNumber,
                                      }),
                                      /*---------===End ItineraryInfoDetails===---------*/
                                  });

        var Result = await _repository.ExecuteQuery(GetQuery);

        // Keys are anonymous objects boxed as object. Two anonymous instances are equal only when
        // their property names, order and types match and every value is equal. The key built in
        // BuildBaggage must therefore keep these three names in the same order with matching
        // types; an int detail id compared against a nullable or long one would never match. When
        // several rows share a key, the first row in the group wins.
        var baggageLookup = baggages.GroupBy(x => new { x.RequestFlightProposalGroupDetailId, x.PassengerType, x.BaggageType })
                               .ToDictionary(g => (object)g.Key, g => g.FirstOrDefault());

        // Each segment of each group gets both allowances. A segment with no baggage rows still
        // gets two DTOs whose fields stay at their defaults.
        foreach (var item in Result.SelectMany(c => c.ItineraryInfoDetails))
        {
            item.CheckedBaggage = BuildBaggage(baggageLookup, item.Id, "Checkin");
            item.HandBaggage = BuildBaggage(baggageLookup, item.Id, "Hand");
        }
        return Result;
    }

    #region utility

    /// <summary>
    /// Fills one baggage DTO for a segment and baggage type by probing the lookup once per
    /// passenger type. For example, detail 7 with "Hand" probes (7, "Adult", "Hand"), (7, "Child",
    /// "Hand") and (7, "Infant", "Hand"), and each row it finds sets the piece and weight for that
    /// passenger type only.
    /// </summary>
    private TempRequestItineraryInfoDetailBaggagesDTOModel BuildBaggage(Dictionary<object, RequestFlightProposalGroupDetailBaggagesModel> baggageLookup,
                                                                         int detailId,
                                                                         string baggageType)
    {
        // These strings are compared exactly and case-sensitively with PassengerType, so a stored
        // value such as "adult" finds nothing; the same holds for "Checkin" and "Hand" against
        // BaggageType.
        var passengerTypes = new[] { "Adult", "Child", "Infant" };
        var result = new TempRequestItineraryInfoDetailBaggagesDTOModel();

        foreach (var passengerType in passengerTypes)
        {
            var key = new
            {
                RequestFlightProposalGroupDetailId = detailId,
                PassengerType = passengerType,
                BaggageType = baggageType
            };

            if (baggageLookup.TryGetValue(key, out var baggage) && baggage is not null)
            {
                switch (passengerType)
                {
                    case "Adult":
                        result.Adult_BaggagePiece = baggage.BaggagePiece;
                        result.Adult_BaggageWeight = baggage.BaggageWeight;
                        break;

                    case "Child":
                        result.Child_BaggagePiece = baggage.BaggagePiece;
                        result.Child_BaggageWeight = baggage.BaggageWeight;
                        break;

                    case "Infant":
                        result.Infant_BaggagePiece = baggage.BaggagePiece;
                        result.Infant_BaggageWeight = baggage.BaggageWeight;
                        break;
                }
            }
        }

        return result;
    }

    #endregion
}
