/*
 * Turns a provider's raw flight search result, carried in the command, into the response model the
 * API returns, adding airport names, city names and formatted dates to each flight group and leg.
 * Handle first gathers every origin and destination code and looks them up once in the airports
 * memory cache. The resulting code-to-info dictionary is shared by all later lookups. It then
 * projects proposals, pricing, groups, legs and baggage into new DTOs. A second pass copies each
 * leg's baggage onto its proposal and marks each proposal domestic or international from the
 * airports' country ids.
 */
using Application.Contracts.Application.MemoryCache.Shared;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Shared.Flights;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using MediatR;
using System.Runtime.InteropServices.JavaScript;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands;
/// <summary>
/// MediatR handler for the conversion command; it keeps no per-request state, so everything it
/// builds comes from the command and the airports cache.
/// </summary>
public class ConvertFlightSearchBaseResponseToFlightSearchResponseCommandHandler : IRequestHandler<ConvertFlightSearchBaseResponseToFlightSearchResponseCommand, FlightSearchResponseDTOModel>
{

    #region [Dependencies]

    /// <summary>
    /// Source of airport city names, airport names and country ids; it is read once per Handle call
    /// through GetAll.
    /// </summary>
    private readonly IAirportsMemoryCache _airportsMemoryCache;
    #endregion

    #region [Constructor]

    public ConvertFlightSearchBaseResponseToFlightSearchResponseCommandHandler(IAirportsMemoryCache airportsMemoryCache)
    {
        _airportsMemoryCache = airportsMemoryCache;
    }
    #endregion

    #region [Handle]
    /// <summary>
    /// Builds the whole response in one projection, then runs two in-place passes over the
    /// projected proposals; both passes rely on the FlightGroups and FlightDetails lists the
    /// projection created.
    /// </summary>
    public async Task<FlightSearchResponseDTOModel> Handle(ConvertFlightSearchBaseResponseToFlightSearchResponseCommand inputParams, CancellationToken cancellationToken)
    {
        // The null-conditional chain yields null when FlightProposals is null, and airportCodes
        // then stays null as well.
        var originAirportCodes = inputParams.FlightSearchBaseResponse.FlightProposals?.SelectMany(c=> c.FlightGroups)?.SelectMany(c => c.FlightDetails)?.Select(d=>d.Origin)?.Distinct()?.ToList();
        var destinationAirportCodes = inputParams.FlightSearchBaseResponse.FlightProposals?.SelectMany(c=> c.FlightGroups)?.SelectMany(c => c.FlightDetails)?.Select(d=>d.Destination)?.Distinct()?.ToList();
        // Merges the two code lists and removes repeats, so origins IKA, DXB and destinations DXB,
        // IST become IKA, DXB, IST.
        List<string> airportCodes = originAirportCodes != null ? originAirportCodes.Concat(destinationAirportCodes).Distinct().ToList() : null;
      
     
        // Loads every cached airport and keeps only those whose code appears in the search, keyed
        // by AirportCode. Keys are compared exactly as stored, and ToDictionary throws if two
        // matched airports share a code. The dictionary is null when there are no codes, and every
        // name lookup below checks for that before reading it.
        Dictionary<string,(string CityName,string AirportName , int CountryId )> airportInfos = airportCodes != null && airportCodes.Any() ?( (await _airportsMemoryCache.GetAll()).Where(c => airportCodes.Contains(c.AirportCode))).ToDictionary(c=> c.AirportCode, c=>(c.CityName,c.AirportName,c.CountryId)): null;

        // Top-level status, error and provider trace fields are copied as they are. Each proposal
        // gets a fresh GUID Id, so two conversions of the same data give different ids. Its
        // Currency comes from the requesting client, while ProviderCurrency keeps the provider's
        // value. Baggages starts empty and is filled by the pass after the projection. Route uses
        // the first group as outbound and the last group as inbound only when there are exactly
        // two groups. MarketingCarrier appends the last group's airline after a slash only when it
        // differs from the first, giving "IR/EK" for IR then EK. Three groups whose first and last
        // airline match get no suffix.
        FlightSearchResponseDTOModel flightSearchQueryResult = new FlightSearchResponseDTOModel()
        {
            Successful = inputParams.FlightSearchBaseResponse.Successful,
            Status = inputParams.FlightSearchBaseResponse.Status,
            ErrorCode = inputParams.FlightSearchBaseResponse.ErrorCode,
            ErrorMessage = inputParams.FlightSearchBaseResponse.ErrorMessage,
            ProviderId = inputParams.FlightSearchBaseResponse.ProviderId,
            ProviderRequestUrl = inputParams.FlightSearchBaseResponse.ProviderRequestUrl,
            ProviderRequestHeaders = inputParams.FlightSearchBaseResponse.ProviderRequestHeaders,
            ProviderResponseHeaders = inputParams.FlightSearchBaseResponse.ProviderResponseHeaders,
            ProviderRequest = inputParams.FlightSearchBaseResponse.ProviderRequest,
            ProviderResponse = inputParams.FlightSearchBaseResponse.ProviderResponse,
            ExecTime = inputParams.FlightSearchBaseResponse.ExecTime,
            FlightProposals = inputParams.FlightSearchBaseResponse.FlightProposals?.Select(flightProposalBase => new FlightProposalDTOModel
            {
                Id = Guid.NewGuid().ToString(),
                ProviderReferenceId = flightProposalBase.ProviderReferenceId,
                ProviderId = flightProposalBase.ProviderId,
                Type = flightProposalBase.Type,
                System = flightProposalBase.System,
                IsCharter = flightProposalBase.IsCharter,
                ReservationType = flightProposalBase.ReservationType,
                RefundMethod = flightProposalBase.RefundMethod,
                AdultCount = flightProposalBase.AdultCount,
                ChildCount = flightProposalBase.ChildCount,
                InfantCount = flightProposalBase.InfantCount,
                FareType = flightProposalBase.FareType,
                AllowedNationalityType = null,
                TotalRef = flightProposalBase.TotalRef,
                TotalFare = flightProposalBase.TotalFare,
                TotalTax = flightProposalBase.TotalTax,
                Pricing = flightProposalBase.Pricing.Select((pricingBase) => new PricingDTOModel
                {
                    PaxType = pricingBase.PaxType,
                    TotalRef = pricingBase.TotalRef,
                    Fare = pricingBase.Fare,
                    Tax = pricingBase.Tax,
                    PricingMessages = pricingBase.PricingMessages?.Select(pricingMessageBase => new PricingMessageDTOModel
                    {
                        Type = pricingMessageBase.Type,
                        Description = pricingMessageBase.Description
                    }).ToList()
                }).ToList(),
                Baggages = new List<BaggageDTOModel>(),
                BaggageFreeAllowance = null,
                Route = FlightRoutesExtention.GetRouteString(new FlightRoutesDTOModel()
                {
                    OutboundFlights = flightProposalBase.FlightGroups.First().FlightDetails.Select(d => new FlightRouteOriginDestinationDTOModel()
                    {
                       Origin = d.Origin,
                       Destination = d.Destination
                    }).ToList(),
                    InboundFlights = flightProposalBase.FlightGroups.Count == 2 ? flightProposalBase.FlightGroups.Last().FlightDetails.Select(d => new FlightRouteOriginDestinationDTOModel()
                    {
                        Origin = d.Origin,
                        Destination = d.Destination
                    }).ToList() : null,
                }),
                MarketingCarrier = flightProposalBase.FlightGroups.First().AirlineCode + ((flightProposalBase.FlightGroups.Count > 1 && (flightProposalBase.FlightGroups.First().AirlineCode != flightProposalBase.FlightGroups.Last().AirlineCode)) ? ("/" + flightProposalBase.FlightGroups.Last().AirlineCode) : ""),
                FlightGroups = flightProposalBase.FlightGroups.Select((flightGroupBase, index) => new FlightGroupDTOModel
                {
                    Index = (index+1).ToString(),
                    InternalId = Guid.NewGuid().ToString(),
                    RouteNo = index + 1,
                    Origin = flightGroupBase.FlightDetails.First().Origin,
                    OriginAirportName = airportInfos != null && airportInfos.TryGetValue(flightGroupBase.FlightDetails.First().Origin, out var originAirportNfo)  ? originAirportNfo.AirportName : null,
                    OriginCity = airportInfos != null && airportInfos.TryGetValue(flightGroupBase.FlightDetails.First().Origin, out var originCityNfo) ? originCityNfo.CityName : null,
                    Destination = flightGroupBase.FlightDetails.Last().Destination,
                    DestinationAirportName = airportInfos != null && airportInfos.TryGetValue(flightGroupBase.FlightDetails.Last().Destination, out var destinationAirportNfo) ? destinationAirportNfo.AirportName : null,
                    DestinationCity = airportInfos != null && airportInfos.TryGetValue(flightGroupBase.FlightDetails.Last().Destination, out var destinationCityNfo) ? destinationCityNfo.CityName : null,
                    AirlineCode = flightGroupBase.AirlineCode,
                    AirlineName = flightGroupBase.AirlineName,
                    Departure = flightGroupBase.FlightDetails.First().DepartureDateTime,
                    DepartureDate = flightGroupBase.FlightDetails.First().DepartureDateTime.Value.ToString("yyyy-MM-dd"),
                    DepartureDay = flightGroupBase.FlightDetails.First().DepartureDateTime.Value.ToString("ddd d MMM"),
                    DepartureTime = flightGroupBase.FlightDetails.First().DepartureDateTime.Value.ToString("HH:mm"),
                    Arrival = flightGroupBase.FlightDetails.Last().ArrivalDateTime,
                    ArrivalDate = flightGroupBase.FlightDetails.Last().ArrivalDateTime.HasValue ? flightGroupBase.FlightDetails.Last().ArrivalDateTime.Value.ToString("yyyy-MM-dd") : null,
                    ArrivalDay = flightGroupBase.FlightDetails.Last().ArrivalDateTime.HasValue ? flightGroupBase.FlightDetails.Last().ArrivalDateTime.Value.ToString("ddd d MMM") : null,
                    ArrivalTime = flightGroupBase.FlightDetails.Last().ArrivalDateTime.HasValue ? flightGroupBase.FlightDetails.Last().ArrivalDateTime.Value.ToString("HH:mm") : null,
                    NumberOfStops = (flightGroupBase.FlightDetails.Count() - 1).ToString(),
                    TimeOfStop = flightGroupBase.TimeOfStop,
                    Duration = ConvertMinuteToTime(flightGroupBase.DurationTotalMinutes),
                    DurationTotalMinutes = flightGroupBase.DurationTotalMinutes,
                    ClassType = flightGroupBase.Class,
                    ClassTypeName = flightGroupBase.ClassTypeName,
                    Class = flightGroupBase.Class,
                    Status = flightGroupBase.FlightDetails.First().Status,
                    FlightDetails = flightGroupBase.FlightDetails.Select((flightDetailBase, p) => new FlightDetailDTOModel
                    {
                        Index = p + 1,
                        Id = flightDetailBase.Origin + flightDetailBase.Destination + "|" + Convert.ToDateTime(flightDetailBase.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightDetailBase.FlightNumber,
                        InternalId = flightDetailBase.InternalId,
                        Origin = flightDetailBase.Origin,
                        OriginAirportName = airportInfos != null && airportInfos.TryGetValue(flightDetailBase.Origin, out var originAirportİnfo) ? originAirportİnfo.AirportName : null,
                        OriginCity =   airportInfos != null && airportInfos.TryGetValue(flightDetailBase.Origin, out var originCİtyInfo) ? originCİtyInfo.CityName : null ,
                        Destination = flightDetailBase.Destination,
                        DestinationAirportName =   airportInfos != null && airportInfos.TryGetValue(flightDetailBase.Destination, out var destinationAirportİnfo) ? destinationAirportİnfo.AirportName : null,
                        DestinationCity =airportInfos != null && airportInfos.TryGetValue(flightDetailBase.Destination, out var destinationCİtyInfo) ? destinationCİtyInfo.CityName : null,
                        MarketingCarrier = flightDetailBase.MarketingCarrier,
                        OperatingCarrier = flightDetailBase.OperatingCarrier,
                        FlightNumber = flightDetailBase.FlightNumber,
                        Aircraft = flightDetailBase.Aircraft,
                        Class = flightDetailBase.Class,
                        Baggages = flightDetailBase.Baggages.Select(flightBaggageBase => new BaggageDTOModel
                        {
                            Id = flightDetailBase.Origin + flightDetailBase.Destination + "|" + Convert.ToDateTime(flightDetailBase.DepartureDateTime).ToString("yyyyMMddHHmmss") + "|" + flightDetailBase.FlightNumber,
                            From = flightDetailBase.Origin,
                            To = flightDetailBase.Destination,
                            FlightNo = flightDetailBase.FlightNumber,
                            PassengerType = flightBaggageBase.PassengerType,
                            BaggageType = flightBaggageBase.BaggageType,
                            BaggagePiece = flightBaggageBase.BaggagePiece,
                            BaggageWeight = flightBaggageBase.BaggageWeight,
                            BaggageWeightMeasureUnit = flightBaggageBase.BaggageWeightMeasureUnit,
                            IsCalculated = flightBaggageBase.IsCalculated

                        }).ToList(),
                        DepartureDateTime = flightDetailBase.DepartureDateTime,
                        DepartureDate = flightDetailBase.DepartureDateTime.Value.ToString("yyyy-MM-dd"),
                        DepartureDay = flightDetailBase.DepartureDateTime.Value.ToString("ddd d MMM"),
                        DepartureTime = flightDetailBase.DepartureDateTime.Value.ToString("HH:mm"),
                        DepartureTerminal = flightDetailBase.DepartureTerminal,
                        ArrivalDateTime = flightDetailBase.ArrivalDateTime,
                        ArrivalDate = flightDetailBase.ArrivalDateTime == null ? null : flightDetailBase.ArrivalDateTime.Value.ToString("yyyy-MM-dd"),
                        ArrivalDay = flightDetailBase.ArrivalDateTime == null ? null : flightDetailBase.ArrivalDateTime.Value.ToString("ddd d MMM"),
                        ArrivalTime = flightDetailBase.ArrivalDateTime == null ? null : flightDetailBase.ArrivalDateTime.Value.ToString("HH:mm"),
                        ArrivalTerminal = flightDetailBase.ArrivalTerminal,
                        Duration = ConvertMinuteToTime(flightDetailBase.DurationTotalMinutes),
                        DurationTotalMinutes = flightDetailBase.DurationTotalMinutes,
                        Status = flightDetailBase.Status
                    }).ToList()

                }).ToList(),


                GroupKey = flightProposalBase.GroupKey,
                IsEnabled = true,
                ProviderCurrency = flightProposalBase.ProviderCurrency,
                Currency = inputParams.ClientProvider.Client.Currency.Code
            }).ToList()
        };

        // The two passes run only when the projection produced proposals; an empty or null list is
        // returned unchanged.
        if (flightSearchQueryResult.FlightProposals != null && flightSearchQueryResult.FlightProposals.Any())
        {
            // Copies the baggage of every leg into its proposal's Baggages list in group, leg and
            // baggage order. Repeats are kept, so a proposal with two legs of one piece each ends
            // with two entries.
            foreach (var mainFlightProposal in flightSearchQueryResult.FlightProposals)
            {
                foreach (var flightGroups in mainFlightProposal.FlightGroups)
                {
                    foreach (var flightDetail in flightGroups.FlightDetails)
                    {
                        foreach (var flightBaggage in flightDetail.Baggages)
                        {
                            mainFlightProposal.Baggages.Add(flightBaggage);
                        }
                    }
                }
            }

            // Marks each proposal Domestic or International using the country ids held in
            // airportInfos.
            foreach (var flightProposal in flightSearchQueryResult.FlightProposals)
            {

                // Domestic or international is decided by the country of the first group's
                // origin and the last group's destination, and every group's origin and
                // destination must be in that same country as well; stops inside a group are not
                // looked at.
                Int32? mainOriginCountryId = airportInfos.TryGetValue(flightProposal.FlightGroups.First().Origin, out var originInfo) ? originInfo.CountryId : null;
                // For a one-group proposal the first and last group are the same, so this reads
                // that group's own destination.
                Int32? mainDestinationCountryId =  airportInfos.TryGetValue(flightProposal.FlightGroups.Last().Destination, out var destinationInfo) ? destinationInfo.CountryId : null;


                // All four conditions must hold. Both ends need a known country, the two countries
                // must be equal, and every group's origin and destination must resolve to that
                // same country. An unknown code in any group makes the proposal International.
                if (mainOriginCountryId.HasValue && mainDestinationCountryId.HasValue && mainOriginCountryId == mainDestinationCountryId
                    && flightProposal.FlightGroups.All(g => airportInfos.TryGetValue(g.Origin, out var groupOriginInfo) && groupOriginInfo.CountryId == mainOriginCountryId && airportInfos.TryGetValue(g.Destination, out var groupDestinationInfo) && groupDestinationInfo.CountryId == mainOriginCountryId))
                {
                    // The continue skips the International assignment below, so each proposal
                    // receives exactly one RouteType.
                    flightProposal.RouteType = RouteType.Domestic;
                    continue;
                }

                flightProposal.RouteType = RouteType.International;
            }
        }
        return flightSearchQueryResult;
    }
    #endregion
    #region [Helpers]

    /// <summary>
    /// Formats a duration given in minutes as hours and minutes for the Duration fields of groups
    /// and legs.
    /// </summary>
    private String? ConvertMinuteToTime(int? minute)
    {
        // Null, zero and negative minutes all give an empty string rather than null, so a missing
        // duration shows as blank.
        if (minute == null || minute <= 0)
            return string.Empty;

        // TimeSpan's default string is [d.]hh:mm:ss, so 95 minutes gives "01:35:00" and 1500
        // minutes gives "1.01:00:00".
        String? time = TimeSpan.FromMinutes((double)minute.Value).ToString();

        // Removing the last three characters drops ":ss", turning "01:35:00" into "01:35" and
        // "1.01:00:00" into "1.01:00". The day count is kept for durations over a day.
        time = time.Substring(0, time.Length - 3);

        return time;
    }
    #endregion
}
