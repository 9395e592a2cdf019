using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.UseCases.Api.Flights.Charter118.Search.Queries;
using MediatR;
using Newtonsoft.Json;

namespace Application.UseCases.Api.Flights.Charter118.Search.Handlers.Queries
{
    /// <summary>
    /// Maps a Charter118 search reply onto the common base search result: one proposal per offered
    /// flight, outbound flights as type 1 and return flights as type 2.
    /// </summary>
    public class Charter118CreateSystemBaseFlightSearchResponseQueryHandler : IRequestHandler<Charter118CreateSystemBaseFlightSearchResponseQuery, FlightSearchBaseResponseDTOModel>
    {
        public Task<FlightSearchBaseResponseDTOModel> Handle(Charter118CreateSystemBaseFlightSearchResponseQuery inputParams, CancellationToken cancellationToken)
        {
            var response = inputParams.Charter118SearchResponse;
            var request = inputParams.Charter118SearchRequest;
            var data = response.Response?.Data;
            var flights = (data?.outbound2?.Values.SelectMany(c => c).Select(c => (Type: 1, Flight: c)) ?? [])
                .Concat(data?.@return?.Values.SelectMany(c => c).Select(c => (Type: 2, Flight: c)) ?? []);

            PricingBaseDTOModel Pricing(string paxType, Charter118FareDetailsDTOModel fare) => new PricingBaseDTOModel
            {
                PaxType = paxType,
                TotalRef = fare == null ? 0 : fare.fare + fare.fee + fare.tax + fare.extra,
                Fare = fare?.fare ?? 0,
                Tax = fare == null ? 0 : fare.fee + fare.tax + fare.extra
            };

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
                FlightProposals = data == null ? null : flights.Select(c => new FlightProposalBaseDTOModel
                {
                    ProviderReferenceId = c.Flight.ref_number,
                    ProviderId = inputParams.ClientProvider.ProviderId,
                    Type = c.Type,
                    System = inputParams.ClientProvider.ProviderId.ToString(),
                    IsCharter = c.Flight.flight_details?.is_charter == 1,
                    ReservationType = "Hold",
                    RefundMethod = "Offline",
                    AdultCount = request.adult,
                    ChildCount = request.child,
                    InfantCount = request.infant,
                    TotalRef = c.Flight.price,
                    TotalFare = (c.Flight.passenger_fare?.adult?.fare ?? 0) * request.adult + (c.Flight.passenger_fare?.child?.fare ?? 0) * request.child + (c.Flight.passenger_fare?.infant?.fare ?? 0) * request.infant,
                    TotalTax = c.Flight.price - ((c.Flight.passenger_fare?.adult?.fare ?? 0) * request.adult + (c.Flight.passenger_fare?.child?.fare ?? 0) * request.child + (c.Flight.passenger_fare?.infant?.fare ?? 0) * request.infant),
                    Pricing = [Pricing("Adult", c.Flight.passenger_fare?.adult), Pricing("Child", c.Flight.passenger_fare?.child), Pricing("Infant", c.Flight.passenger_fare?.infant)],
                    FlightGroups =
                    [
                        new FlightGroupBaseDTOModel
                        {
                            AirlineCode = c.Flight.flight_details?.airline,
                            AirlineName = c.Flight.flight_details?.airline_name_en,
                            ClassType = c.Flight.flight_details?.cabin,
                            Class = c.Flight.flight_details?.@class,
                            FlightDetails =
                            [
                                new FlightDetailBaseDTOModel
                                {
                                    InternalId = Guid.NewGuid().ToString(),
                                    Origin = c.Flight.departure?.location_code,
                                    Destination = c.Flight.arrival?.location_code,
                                    MarketingCarrier = c.Flight.flight_details?.airline,
                                    OperatingCarrier = c.Flight.flight_details?.airline,
                                    FlightNumber = c.Flight.flight_details?.flight_number.ToString(),
                                    Aircraft = c.Flight.flight_details?.airplane,
                                    Class = c.Flight.flight_details?.@class,
                                    DepartureDateTime = DateTime.TryParse($"{c.Flight.departure?.date} {c.Flight.departure?.time}", out var departure) ? departure : null,
                                    DepartureTerminal = c.Flight.departure?.terminal,
                                    ArrivalDateTime = DateTime.TryParse($"{c.Flight.arrival?.date} {c.Flight.arrival?.time}", out var arrival) ? arrival : null,
                                    Status = c.Flight.capacity.ToString(),
                                    Baggages = c.Flight.baggages == null ? null :
                                    [
                                        new BaggageBaseDTOModel { BaggageType = c.Flight.baggages.type, BaggagePiece = c.Flight.baggages.Piece.ToString(), BaggageWeight = c.Flight.baggages.Quantity, BaggageWeightMeasureUnit = c.Flight.baggages.Unit, IsCalculated = false }
                                    ]
                                }
                            ]
                        }
                    ],
                    ProviderCurrency = c.Flight.currency_code
                }).ToList()
            });
        }
    }
}
