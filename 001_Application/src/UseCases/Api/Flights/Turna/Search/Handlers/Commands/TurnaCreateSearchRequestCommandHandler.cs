/*
 * Translates the system's generic flight search request into Turna's request shape, using the
 * client provider's API key. Country, currency and language are fixed to TR, TRY and TR. Each
 * origin-destination pair becomes one leg. Passengers are always sent as exactly three entries:
 * ADT, CHD and INF. The work is synchronous, and the result is wrapped in a completed task for the
 * MediatR pipeline.
 */
using Application.DTOs.Api.Flights.Turna.FlightSearch;
using Application.Objects.Shared;
using Application.UseCases.Api.Flights.Turna.Search.Commands;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Api.Flights.Turna.Search.Handlers.Commands
{
    public class TurnaCreateSearchRequestCommandHandler : IRequestHandler<TurnaCreateSearchRequestCommand, TurnaFlightSearchRequestDTOModel>
    {
        private readonly IOptions<AppConfig> _appConfig;

        public TurnaCreateSearchRequestCommandHandler(IOptions<AppConfig> appConfig)
        {
            _appConfig = appConfig;
        }

        public Task<TurnaFlightSearchRequestDTOModel> Handle(TurnaCreateSearchRequestCommand inputParams, CancellationToken cancellationToken)
        {
            // Every `.Value` here is read from a nullable property and throws
            // InvalidOperationException when it is unset. OriginIsCity, DestinationIsCity and
            // DepartureDate must be filled on every leg, and Adult, Child and Infant on the
            // request. DepartureDate is formatted as zero-padded year-month-day with hyphens.
            var requestModel = new TurnaFlightSearchRequestDTOModel()
            {
                LoginForm = new TurnaLoginFormDTOModel()
                {
                    ApiKey = inputParams.ClientProvider.Provider.APIKey,
                    CountryCode = "TR",
                    CurrencyCode = "TRY",
                    LanguageCode = "TR"
                },
                SearchForm = new TurnaSearchFormDTOModel()
                {
                    Legs = inputParams.FlightSearchRequest.OriginDestinations.Select(p => new TurnaSearchFormLegDTOModel()
                    {
                        Origin = p.Origin,
                        OriginIsCity = p.OriginIsCity.Value,
                        Destination = p.Destination,
                        DestinationIsCity = p.DestinationIsCity.Value,
                        DepartureDay = p.DepartureDate.Value.ToString("yyyy-MM-dd"),
                    }).ToList(),
                    Paxes = new List<TurnaSearchFormPaxDTOModel>
                    {
                        new TurnaSearchFormPaxDTOModel()
                        {
                            // All three passenger types are sent even when their count is zero, so
                            // the list length never depends on the request. Cabin preference is
                            // fixed to "Any", and connecting flights are allowed.
                            Type = "ADT",
                            Count = inputParams.FlightSearchRequest.Adult.Value,
                        },
                        new TurnaSearchFormPaxDTOModel()
                        {
                            Type =  "CHD",
                            Count = inputParams.FlightSearchRequest.Child.Value,
                        },
                        new TurnaSearchFormPaxDTOModel()
                        {
                            Type =  "INF",
                            Count = inputParams.FlightSearchRequest.Infant.Value,
                        }
                    },
                    Preferences = new TurnaSearchFormPreferenceDTOModel()
                    {
                        CabinClass = "Any",
                        OnlyDirects = false
                    }
                },
                ResponseMask = new TurnaResponseMaskDTOModel()
                {
                    FlightLegMask = 109

                }
            };
            return Task.FromResult(requestModel);
        }
    }
}
