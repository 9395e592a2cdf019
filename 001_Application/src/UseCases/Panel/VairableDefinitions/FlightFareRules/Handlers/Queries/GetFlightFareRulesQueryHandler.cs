/*
 * Loads one fare rule by id and reshapes it for display. Id lists become strings, stored dates
 * become "/"-separated text in the user's calendar, and each route becomes readable text plus a
 * prefixed location key. The rule and its provider, client and airline rows come from one
 * repository call. The routes, with their six location navigations, come from a second repository
 * filtered on the rule id. A missing rule throws before the routes are queried.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Handlers.Queries;

public class GetFlightFareRulesQueryHandler : IRequestHandler<GetFlightFareRulesQuery, SysResult<FlightFareRulesDTOModel>>
{
    private readonly IRepository<FlightFareRulesModel> _repository;
    private readonly IRepository<FlightFareRuleOriginDestinationsModel> _flightFareRuleOriginDestinationsRepository;

    private readonly ICurrentUserContext _currentUserContext;

    public GetFlightFareRulesQueryHandler(IRepository<FlightFareRulesModel> repository, IRepository<FlightFareRuleOriginDestinationsModel> flightFareRuleOriginDestinationsRepository, ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _flightFareRuleOriginDestinationsRepository = flightFareRuleOriginDestinationsRepository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult<FlightFareRulesDTOModel>> Handle(GetFlightFareRulesQuery request, CancellationToken cancellationToken)
    {
        // The three child collections are requested as includes because the Select calls below
        // read them directly; routes are not included here.
        var result = await _repository.SingleOrDefaultAsync(c => c.Id == request.Id, c => c.FlightFareRuleProviders,
                                                                                      c => c.FlightFareRuleClients,
                                                                                      c => c.FlightFareRuleAirlines);

        // An unknown id is an error, not an empty success: a BusinessLogicErrorException with
        // DataWasNotFound is thrown.
        if (result is null)
        {
            throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
        }

        // Routes are fetched with the city, airport and country on both ends because the text
        // built below reads Code and Name from whichever of those is set.
        var flightFareRuleOriginDestinations = await _flightFareRuleOriginDestinationsRepository.GetWhereAsync(c => c.FlightFareRuleId == request.Id,
                                                                                                            c => c.OriginCity,
                                                                                                            c => c.DestinationCity,
                                                                                                            c => c.OriginAirport,
                                                                                                            c => c.DestinationAirport,
                                                                                                            c => c.OriginCountry,
                                                                                                            c => c.DestinationCountry);

        // The entity's CalculationMethodTypeId maps to the DTO's CalculationMethodId, the same
        // pairing the create handler uses in reverse. A null date stays null; a set one is
        // formatted with the user's calendar and "/", the same shape the create handler parses.
        // Only CurrencyId is passed, not a currency name.
        var flightFareRuleDTO = new FlightFareRulesDTOModel
        {
            Id = result.Id,
            IsActive = result.IsActive.ToActiveStatus(),
            Title = result.Title,
            AdultValue = result.AdultValue,
            FlightFareRuleTypeId = result.FlightFareRuleTypeId,
            ChildValue = result.ChildValue,
            InfantValue = result.InfantValue,
            FlightFareRuleCalculationMethodId = result.FlightFareRuleCalculationMethodTypeId,

            FlightFareRuleCalculationTypeId = result.FlightFareRuleCalculationTypeId,
            RequestDateTo = result.RequestDateTo != null ? result.RequestDateTo.Value.ToDateShortFormatString(_currentUserContext.GetCalendarType(), "/") : null,
            FlightDateFrom = result.FlightDateFrom != null ? result.FlightDateFrom.Value.ToDateShortFormatString(_currentUserContext.GetCalendarType(), "/") : null,
            FlightDateTo = result.FlightDateTo != null ? result.FlightDateTo.Value.ToDateShortFormatString(_currentUserContext.GetCalendarType(), "/") : null,
            RequestDateFrom = result.RequestDateFrom != null ? result.RequestDateFrom.Value.ToDateShortFormatString(_currentUserContext.GetCalendarType(), "/") : null,
            Inx = result.Inx,
            CurrencyId = result.CurrencyId,
            AirlineIds = result.FlightFareRuleAirlines.Select(c => c.AirlineId.ToString()).ToList(),
            ProviderIds = result.FlightFareRuleProviders.Select(c => c.ProviderId.ToString()).ToList(),
            ClientIds = result.FlightFareRuleClients.Select(c => c.ClientId.ToString()).ToList(),
            FlightFareRuleOriginDestinations = (from od in flightFareRuleOriginDestinations
                                                select new FlightRuleOriginDestinationsDTOModel
                                                {
                                                    // Each end shows the first set location in the order
                                                    // city, airport, country, as "Code, Name", or "*"
                                                    // when none is set. The ids follow the same
                                                    // precedence as "City_", "Airport_" or "Country_"
                                                    // plus the id, or an empty string when none is set.
                                                    // For example, OriginCityId 12 with OriginAirportId
                                                    // 3 gives "City_12" and the city's text, ignoring
                                                    // the airport. Routes are then ordered by Inx.
                                                    Inx = od.Inx,
                                                    OriginLocationText = od.OriginCity != null
                                                                        ? od.OriginCity.Code + ", " + od.OriginCity.Name
                                                                        : od.OriginAirport != null
                                                                            ? od.OriginAirport.Code + ", " + od.OriginAirport.Name
                                                                            : od.OriginCountry != null
                                                                                ? od.OriginCountry.Code + ", " + od.OriginCountry.Name
                                                                                : "*",
                                                    DestinationLocationText = od.DestinationCity != null
                                                                        ? od.DestinationCity.Code + ", " + od.DestinationCity.Name
                                                                        : od.DestinationAirport != null
                                                                            ? od.DestinationAirport.Code + ", " + od.DestinationAirport.Name
                                                                            : od.DestinationCountry != null
                                                                                ? od.DestinationCountry.Code + ", " + od.DestinationCountry.Name
                                                                                : "*",
                                                    OriginLocationId = od.OriginCityId != null ? $"City_{od.OriginCityId}"
                                                    : od.OriginAirportId != null ? $"Airport_{od.OriginAirportId}"
                                                    : od.OriginCountryId != null ? $"Country_{od.OriginCountryId}"
                                                    : "",
                                                    DestinationLocationId = od.DestinationCityId != null ? $"City_{od.DestinationCityId}"
                                                    : od.DestinationAirportId != null ? $"Airport_{od.DestinationAirportId}"
                                                    : od.DestinationCountryId != null ? $"Country_{od.DestinationCountryId}"
                                                    : ""
                                                }).OrderBy(c => c.Inx).ToList()
        };

        // The ToList calls above have already materialized every collection, so Value holds a
        // complete object.
        return new SysResult<FlightFareRulesDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = flightFareRuleDTO
        };
    }
}
