/*
 * Builds the whole result from the stored reply and the original request in one pass. Local
 * functions price each passenger type, total the base fare and turn each flight into a single-leg
 * group. No I/O is done, and the result is returned as an already completed task. The request is
 * serialized again as JSON for ProviderRequest.
 */
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Charter118.Search.Queries;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Api.Flights.Charter118.Search.Handlers.Queries
{
    /// <summary>
    /// Maps a Charter118 search reply onto the common base search result. Without return flights each
    /// outbound flight is a one-way proposal (type 1, one flight group). With return flights each
    /// outbound flight is paired with each return flight into a round-trip proposal (type 2, the
    /// outbound group first), priced as the sum of both flights, its reference both ref_numbers
    /// joined by "&amp;".
    /// </summary>
    public class Charter118CreateSystemBaseFlightSearchResponseQueryHandler : IRequestHandler<Charter118CreateSystemBaseFlightSearchResponseQuery, FlightSearchBaseResponseDTOModel>
    {
        public Task<FlightSearchBaseResponseDTOModel> Handle(Charter118CreateSystemBaseFlightSearchResponseQuery inputParams, CancellationToken cancellationToken)
        {
            // The request supplies the passenger counts used in pricing and in the passenger
            // counts of each proposal.
            var response = inputParams.Charter118SearchResponse;
            var request = inputParams.Charter118SearchRequest;
            // When the reply has no data, both flight lists are empty and FlightProposals is set
            // to null rather than to an empty list.
            var data = response.Response?.Data;
            // outbound2 and return are dictionaries of flight lists. Their values are flattened,
            // so the dictionary keys play no part.
            var outbound = data?.outbound2?.Values.SelectMany(c => c) ?? [];
            // Materialized because it is enumerated again for every outbound flight.
            var returns = data?.@return?.Values.SelectMany(c => c).ToList() ?? [];
            // The reply ties no return flight to an outbound one, so every pair is offered.
            var proposals = returns.Count == 0 ? outbound.Select(c => new[] { c }) : outbound.SelectMany(c => returns.Select(r => new[] { c, r }));

            // Sums one passenger type's fare parts over the proposal's flights, and a flight
            // without that type counts as 0. Because TotalRef = Fare + Tax, fares of 100 and 80
            // with fee 5, tax 10 and extra 0 on each flight give Fare 180, Tax 30 and TotalRef
            // 210. These are per-passenger amounts.
            PricingBaseDTOModel Pricing(string paxType, IEnumerable<Charter118FareDetailsDTOModel?> fares) => new PricingBaseDTOModel
            {
                PaxType = paxType,
                TotalRef = fares.Sum(fare => fare == null ? 0 : fare.fare + fare.fee + fare.tax + fare.extra),
                Fare = fares.Sum(fare => fare?.fare ?? 0),
                Tax = fares.Sum(fare => fare == null ? 0 : fare.fee + fare.tax + fare.extra)
            };
            // Base fare of one flight for all passengers: each type's fare times that type's
            // count. Adult 100 × 2 + child 80 × 1 + infant 10 × 0 = 280, and a missing type counts
            // as 0.
            long Fare(Charter118FlightsDtOModel flight) => (flight.passenger_fare?.adult?.fare ?? 0) * request.adult + (flight.passenger_fare?.child?.fare ?? 0) * request.child + (flight.passenger_fare?.infant?.fare ?? 0) * request.infant;

            // Both carrier fields take flight_details.airline. Departure and arrival join date and
            // time and parse them with the current culture; unparsable text gives null.
            FlightGroupBaseDTOModel Group(Charter118FlightsDtOModel flight) => new FlightGroupBaseDTOModel
            {
                AirlineCode = flight.flight_details?.airline,
                AirlineName = flight.flight_details?.airline_name_en,
                ClassType = flight.flight_details?.cabin,
                Class = flight.flight_details?.@class,
                FlightDetails =
                [
                    new FlightDetailBaseDTOModel
                    {
                        // A new GUID for each mapping, so a return flight paired with several
                        // outbound flights gets a different id in each proposal.
                        InternalId = Guid.NewGuid().ToString(),
                        Origin = flight.departure?.location_code,
                        Destination = flight.arrival?.location_code,
                        MarketingCarrier = flight.flight_details?.airline,
                        OperatingCarrier = flight.flight_details?.airline,
                        FlightNumber = flight.flight_details?.flight_number.ToString(),
                        Aircraft = flight.flight_details?.airplane,
                        Class = flight.flight_details?.@class,
                        DepartureDateTime = DateTime.TryParse($"{flight.departure?.date} {flight.departure?.time}", out var departure) ? departure : null,
                        DepartureTerminal = flight.departure?.terminal,
                        ArrivalDateTime = DateTime.TryParse($"{flight.arrival?.date} {flight.arrival?.time}", out var arrival) ? arrival : null,
                        Status = flight.capacity.ToString(),
                        Baggages = flight.baggages == null ? null :
                        [
                            new BaggageBaseDTOModel { BaggageType = flight.baggages.type, BaggagePiece = flight.baggages.Piece.ToString(), BaggageWeight = flight.baggages.Quantity, BaggageWeightMeasureUnit = flight.baggages.Unit, IsCalculated = false }
                        ]
                    }
                ]
            };

            // Successful needs both HTTP success and Result true, and a missing reply body counts
            // as failure. In each proposal, Type is the flight count. TotalRef sums the provider
            // prices, TotalFare sums Fare(), and TotalTax sums price minus base fare, so a price
            // of 300 with a base fare of 280 gives 20. IsCharter and the currency come from the
            // outbound flight only.
            return Task.FromResult(new FlightSearchBaseResponseDTOModel
            {
                Successful = response.IsSuccess && response.Response?.Result == true,
                ErrorMessage = response.Response?.Message,
                ProviderId = inputParams.ClientProvider.ProviderId,
                ProviderRequestUrl = response.RequestUrl,
                ProviderRequestHeaders = response.RequestHeaders,
                ProviderResponseHeaders = response.ResponseHeaders,
                ProviderRequest = JsonConvert.SerializeObject(request),
                ProviderResponse = response.Content,
                ExecTime = response.ElapsedMilliseconds,
                FlightProposals = data == null ? null : proposals.Select(c => new FlightProposalBaseDTOModel
                {
                    ProviderReferenceId = string.Join("&", c.Select(f => f.ref_number)),
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = c.Length,
                    System = inputParams.ClientProvider.ProviderId.ToString(),
                    IsCharter = c[0].flight_details?.is_charter == 1,
                    ReservationType = "Hold",
                    RefundMethod = "Offline",
                    AdultCount = request.adult,
                    ChildCount = request.child,
                    InfantCount = request.infant,
                    TotalRef = c.Sum(f => f.price),
                    TotalFare = c.Sum(Fare),
                    TotalTax = c.Sum(f => f.price - Fare(f)),
                    Pricing = [Pricing("Adult", c.Select(f => f.passenger_fare?.adult)), Pricing("Child", c.Select(f => f.passenger_fare?.child)), Pricing("Infant", c.Select(f => f.passenger_fare?.infant))],
                    FlightGroups = c.Select(Group).ToList(),
                    ProviderCurrency = c[0].currency_code
                }).ToList()
            });
        }
    }
}
