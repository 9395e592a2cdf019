/*
 * Turns a manually entered temporary request into a flight proposal and attaches it to an existing
 * booking request. Handle first gathers every airport code from both the itinerary groups and
 * their segments, plus every group airline code. It loads the matching airports, with their
 * cities, and the matching airlines in two queries. It then loads the request by id and builds the
 * proposal as one object graph: overall prices from the price summary, one group per itinerary
 * group with times, stops and per-group prices, one detail per segment, and up to six baggage
 * entries per segment. The loaded lookups are searched in memory while building, and the request
 * is then updated and saved.
 */
using Application.Contracts.Application.Utilities.Shared;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Shared.Flights;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Application.Utilities;
using Domain.Models.Bookings;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands;

/// <summary>
/// Each itinerary group becomes one proposal group, and each of its detail lines becomes one
/// segment. A group's position in the list doubles as its RouteNo, starting at 1, and as its index
/// into PriceDetails.FlightGroups and FlightGroupsSummary. Those price lists must therefore hold at
/// least as many entries as there are itinerary groups, in the same order, or the indexer throws.
/// A bundled round trip (trip type 2) has one price group for both legs, so its groups carry no prices.
/// </summary>
public class CreateManualRequestDetailsCommandHandler : IRequestHandler<CreateManualRequestDetailsCommand, SysResult>
{
    /// <summary>
    /// Holds the booking requests; the new proposal is attached to one of them and saved through
    /// this repository.
    /// </summary>
    private readonly IRepository<RequestsModel> _repository;
    /// <summary>
    /// Source of airport names and, through each airport's City, the city names for group and
    /// segment endpoints.
    /// </summary>
    private readonly IRepository<AirportsModel> _airportsRepository;
    /// <summary>
    /// Source of airline names, which are looked up only by group airline code.
    /// </summary>
    private readonly IRepository<AirlinesModel> _airlinesRepository;

    /// <summary>
    /// Gets the repositories that the handler reads from and writes to.
    /// </summary>
    public CreateManualRequestDetailsCommandHandler(
        IRepository<RequestsModel> repository,
        IRepository<AirportsModel> airportsRepository,
        ICurrencyConvertor currencyConvertor,
        IRepository<AirlinesModel> airlinesRepository)
    {
        _repository = repository;
        _airportsRepository = airportsRepository;
        _airlinesRepository = airlinesRepository;
    }

    /// <summary>
    /// Each segment detail copies its codes, flight number and aircraft. It takes its marketing
    /// airline from the group's airline code and its operating airline from the segment's own code.
    /// A zero flight duration becomes a null duration, and a negative one is made positive with
    /// Math.Abs. TimeOfStops reads the Value of every segment's converted departure, so each
    /// segment must carry a departure date and time that convert. Baggage is listed as six KG
    /// entries, checked and hand for adult, child and infant, and only those whose piece count
    /// converts to more than zero are kept: adult checked 1 piece and adult hand 0 pieces keeps one
    /// entry.
    /// </summary>
    public async Task<SysResult> Handle(CreateManualRequestDetailsCommand inputParams, CancellationToken cancellationToken)
    {
        // Origin codes come from both levels, each segment and each group, because the group's own
        // origin code is a separate field that is also resolved to a name below.
        var originAirportCodes = inputParams
                .TempRequest
                .ItineraryInfo
                .SelectMany(c => c.ItineraryInfoDetails.Select(d => d.OriginCode))
                .Concat(inputParams.TempRequest.ItineraryInfo.Select(c => c.OriginCode))
                .ToList();

        // Destination codes are collected the same way, from every segment and from each group's
        // own code.
        var destinationAirportCodes = inputParams
               .TempRequest
               .ItineraryInfo
               .SelectMany(c => c.ItineraryInfoDetails.Select(d => d.DestinationCode))
               .Concat(inputParams.TempRequest.ItineraryInfo.Select(c => c.DestinationCode))
               .ToList();

        // Merges both lists and drops repeats, so each airport is asked for once: segments A→B and
        // B→C under a group A→C give origins A, B, A and destinations B, C, C, which reduce to A,
        // B, C.
        var airportCodes = originAirportCodes.Concat(destinationAirportCodes).Distinct();

        // Requests each airport together with its City so that City?.Name can be read while
        // building. A code with no match leaves its name fields null, because every lookup below
        // uses FirstOrDefault with null-conditional access.
        var airports = await _airportsRepository.GetWhereAsync(c => airportCodes.Contains(c.Code), c => c.City);

        // Only group-level airline codes are gathered; segment operating airlines are stored as
        // codes with no name lookup.
        var airlineCodes = inputParams
               .TempRequest
               .ItineraryInfo
               .Select(d => d.AirlineCode)
               .ToList();

        // A group whose airline code is not found here gets a null AirlineName.
        var airlines = await _airlinesRepository.GetWhereAsync(c => airlineCodes.Contains(c.Code));

        // Loads the parent request by id. The proposal built below is assigned to its
        // RequestFlightProposal property and so replaces whatever proposal that property held
        // before.
        var requestFlightProposalsModel = await _repository.SingleOrDefaultAsync(c => c.Id == inputParams.RequestId);

        // The route string takes the first group's segments as outbound and, unless the trip is
        // one way, the last group's segments as inbound, so a single group on a round trip
        // supplies both legs. Child and infant prices are set only when that passenger count is
        // nonzero and the trip is not a bundled round trip; otherwise they are null. Per group,
        // departure comes from the first segment and arrival from the last segment, or null if its
        // date or time is blank. A group's Duration is zero if any segment has zero duration;
        // otherwise it is their sum.
        requestFlightProposalsModel.RequestFlightProposal = new RequestFlightProposalsModel
        {
            ProviderId = inputParams.TempRequest.ProviderId,
            IsCharter = inputParams.TempRequest.GeneralInformation.IsCharter.ToBoolean(),
            Route = new FlightRoutesDTOModel { OutboundFlights = inputParams.TempRequest.ItineraryInfo.First().ItineraryInfoDetails.Select(d => new FlightRouteOriginDestinationDTOModel { Origin = d.OriginCode, Destination = d.DestinationCode }).ToList(), InboundFlights = inputParams.TempRequest.TripTypeId == (int)TripType.OneWay ? null : inputParams.TempRequest.ItineraryInfo.Last().ItineraryInfoDetails.Select(d => new FlightRouteOriginDestinationDTOModel { Origin = d.OriginCode, Destination = d.DestinationCode }).ToList() }.GetRouteString(),
            MarketingAirline = inputParams.TempRequest.GeneralInformation.MarketingAirline,
            RefundMethod = string.Empty,
            AdultFareRef = inputParams.TempRequest.PriceDetails.Summary.AdultBaseFare,
            AdultTaxRef = inputParams.TempRequest.PriceDetails.Summary.AdultTaxes,
            AdultPriceRef = inputParams.TempRequest.PriceDetails.Summary.AdultFare,
            AdultPrice = inputParams.TempRequest.PriceDetails.Summary.AdultPrice,
            ChildFareRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.ChildBaseFare : null,
            ChildTaxRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.ChildTaxes : null,
            ChildPriceRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.ChildFare : null,
            ChildPrice = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.ChildPrice : null,
            InfantFareRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.InfantBaseFare : null,
            InfantTaxRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.InfantTaxes : null,
            InfantPriceRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.InfantFare : null,
            InfantPrice = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.Summary.InfantPrice : null,
            TotalFareRef = inputParams.TempRequest.PriceDetails.Summary.TotalBaseFare,
            TotalTaxRef = inputParams.TempRequest.PriceDetails.Summary.TotalTax,
            TotalPriceRef = inputParams.TempRequest.PriceDetails.Summary.TotalTicketFare,
            TotalFareRulesAmount = decimal.Zero,
            TotalPrice = inputParams.TempRequest.PriceDetails.Summary.TotalPrice,
            ExtraServicesAmount = decimal.Zero,
            AdjustmentAmount = inputParams.TempRequest.PriceDetails.Summary.AdjustementAmount,
            TotalAmount = inputParams.TempRequest.PriceDetails.TotalAmount,
            RefundableAmount = decimal.Zero,
            FinalAmount = inputParams.TempRequest.PriceDetails.TotalAmount,
            Provider_CurrencyId = inputParams.TempRequest.ProviderCurrencyId,
            Client_CurrencyId = inputParams.TempRequest.ClientCurrencyId,
            Provider_CurrencyExchangeRate = inputParams.TempRequest.PriceDetails.ProviderExchangeRate,
            Client_CurrencyExchangeRate = inputParams.TempRequest.PriceDetails.ClientExchangeRate,
            RequestFlightProposalGroups = inputParams.TempRequest.ItineraryInfo.Select((c, index) => new RequestFlightProposalGroupsModel
            {
                RouteNo = index + 1,
                OriginCode = c.OriginCode,
                OriginAirportName = airports.FirstOrDefault(d => d.Code == c.OriginCode)?.Name,
                OriginCity = airports.FirstOrDefault(d => d.Code == c.OriginCode)?.City?.Name,
                DestinationCode = c.DestinationCode,
                DestinationAirportName = airports.FirstOrDefault(d => d.Code == c.DestinationCode)?.Name,
                DestinationCity = airports.FirstOrDefault(d => d.Code == c.DestinationCode)?.City?.Name,
                AirlineCode = c.AirlineCode,
                AirlineName = airlines.FirstOrDefault(d => d.Code == c.AirlineCode)?.Name,
                DepartureDateTime = c.ItineraryInfoDetails.First().DepartureDate.ToDateTime(c.ItineraryInfoDetails.First().DepartureTime, CalendarType.Gregorian),
                ArrivalDateTime = string.IsNullOrWhiteSpace(c.ItineraryInfoDetails.Last().ArrivalDate) || string.IsNullOrWhiteSpace(c.ItineraryInfoDetails.Last().ArrivalTime) ? null : c.ItineraryInfoDetails.Last().ArrivalDate.ToDateTime(c.ItineraryInfoDetails.Last().ArrivalTime, CalendarType.Gregorian),
                NumberOfStops = c.StopCount,

                TimeOfStops = c.ItineraryInfoDetails.Select(d => new FlightStopTimeDurationDTOModel
                {
                    DepartureDateTime = d.DepartureDate.ToDateTime(d.DepartureTime, CalendarType.Gregorian).Value,
                    ArrivalDateTime = d.ArrivalDate.ToDateTime(d.ArrivalTime, CalendarType.Gregorian)
                }).ToList().ToTotalStopTimeDurationMinute(),

                Duration = c.ItineraryInfoDetails.Any(o => o.FlightDuration == 0) ? 0.ToTimeSpan().ToTimeString() : c.ItineraryInfoDetails.Sum(p => p.FlightDuration).ToTimeSpan().ToTimeString(),
                CabinClass = c.ItineraryInfoDetails.First().FlightClass,
                CabinClassName = c.CabinClass,
                AdultFareRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroups[index].AdultPersonFare.BaseFare : null,
                AdultTaxRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroups[index].AdultPersonFare.Tax : null,
                AdultPriceRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroups[index].AdultPersonFare.TicketFare : null,
                AdultPrice = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroups[index].AdultPersonFare.Price : null,
                ChildFareRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].ChildPersonFare.BaseFare : null,
                ChildTaxRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].ChildPersonFare.Tax : null,
                ChildPriceRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].ChildPersonFare.TicketFare : null,
                ChildPrice = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.ChildCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].ChildPersonFare.Price : null,
                InfantFareRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].InfantPersonFare.BaseFare : null,
                InfantTaxRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].InfantPersonFare.Tax : null,
                InfantPriceRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].InfantPersonFare.TicketFare : null,
                InfantPrice = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled && inputParams.TempRequest.InfantCount != 0 ? inputParams.TempRequest.PriceDetails.FlightGroups[index].InfantPersonFare.Price : null,
                TotalFareRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroupsSummary[index].TotalGroupBaseFare : null,
                TotalTaxRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroupsSummary[index].TotalGroupTax : null,
                TotalPriceRef = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroupsSummary[index].TotalGroupTicketFare : null,
                TotalPrice = inputParams.TempRequest.TripTypeId != (int)TripType.RoundTripBundled ? inputParams.TempRequest.PriceDetails.FlightGroupsSummary[index].TotalGroupPrice : null,

                RequestFlightProposalGroupDetails = c.ItineraryInfoDetails.Select(d => new RequestFlightProposalGroupDetailsModel
                {
                    OriginCode = d.OriginCode,
                    OriginAirportName = airports.FirstOrDefault(e => e.Code == d.OriginCode)?.Name,
                    OriginCity = airports.FirstOrDefault(e => e.Code == d.OriginCode)?.City?.Name,
                    DestinationCode = d.DestinationCode,
                    DestinationAirportName = airports.FirstOrDefault(e => e.Code == d.DestinationCode)?.Name,
                    DestinationCity = airports.FirstOrDefault(e => e.Code == d.DestinationCode)?.City?.Name,
                    MarketingAirline = c.AirlineCode,
                    Aircraft = d.Aircraft,
                    OperatingAirline = d.AirlineCode,
                    FlightNumber = d.FlightNumber,
                    DepartureDateTime = d.DepartureDate.ToDateTime(d.DepartureTime, CalendarType.Gregorian),
                    ArrivalDateTime = d.ArrivalDate.ToDateTime(d.ArrivalTime, CalendarType.Gregorian),
                    Duration = d.FlightDuration == 0 ? null : Math.Abs(d.FlightDuration).ToTimeSpan().ToTimeString(),
                    FlightClass = d.FlightClass,

                    RequestFlightProposalGroupDetailBaggages = new List<RequestFlightProposalGroupDetailBaggagesModel>
                                {
                                    new() {BaggageID =string.Empty,BaggageType="Checkin",PassengerType="Adult",BaggagePiece = d.CheckedBaggage.Adult_BaggagePiece, BaggageWeight = d.CheckedBaggage.Adult_BaggageWeight,BaggageWeightMeasureUnit  = "KG"},
                                    new() {BaggageID =string.Empty,BaggageType="Checkin",PassengerType="Child",BaggagePiece = d.CheckedBaggage.Child_BaggagePiece, BaggageWeight = d.CheckedBaggage.Child_BaggageWeight,BaggageWeightMeasureUnit  = "KG"},
                                    new() {BaggageID =string.Empty,BaggageType="Checkin",PassengerType="Infant",BaggagePiece = d.CheckedBaggage.Infant_BaggagePiece, BaggageWeight = d.CheckedBaggage.Infant_BaggageWeight,BaggageWeightMeasureUnit  = "KG"},
                                    new() {BaggageID =string.Empty,BaggageType="Hand",PassengerType="Adult",BaggagePiece = d.HandBaggage.Adult_BaggagePiece, BaggageWeight = d.HandBaggage.Adult_BaggageWeight,BaggageWeightMeasureUnit  = "KG"},
                                    new() {BaggageID =string.Empty,BaggageType="Hand",PassengerType="Child",BaggagePiece = d.HandBaggage.Child_BaggagePiece, BaggageWeight = d.HandBaggage.Child_BaggageWeight,BaggageWeightMeasureUnit  = "KG"},
                                    new() {BaggageID =string.Empty,BaggageType="Hand",PassengerType="Infant",BaggagePiece = d.HandBaggage.Infant_BaggagePiece, BaggageWeight = d.HandBaggage.Infant_BaggageWeight,BaggageWeightMeasureUnit  = "KG"}
                                }.Where(r => Convert.ToInt32(r.BaggagePiece) > 0).ToList()
                }).ToList()

            }).ToList()
        };

        // Update is called on the request rather than on the proposal, since the proposal, its
        // groups, details and baggages are reachable only through the request object.
        _repository.Update(requestFlightProposalsModel);
        // Writes everything in one save after the whole graph is built. An exception while
        // building, such as a price list shorter than the groups, stops the handler before
        // anything is saved.
        await _repository.SaveChangesAsync();

        // Returns success with a fixed message. This handler has no failing result, so errors
        // reach the caller as exceptions.
        return new SysResult { IsSuccess = true, Message = SharedResources.InformationWasSuccessfullyRecorded };
    }
}
