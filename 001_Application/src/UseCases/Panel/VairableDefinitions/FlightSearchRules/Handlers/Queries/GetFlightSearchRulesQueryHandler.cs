/*
 * Loads one flight search rule for editing. The rule and its provider and client rows come from
 * one repository. Its origin-destination rows, with their city and country navigations, come from
 * a second repository queried by rule id. A missing rule raises BusinessLogicErrorException. In
 * the resulting DTO, provider and client ids become strings, and each route end gets both display
 * text and a typed location id.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Handlers.Queries;


public class GetFlightSearchRulesQueryHandler : IRequestHandler<GetFlightSearchRulesQuery, SysResult<FlightSearchRulesDTOModel>>
{
    private readonly IRepository<FlightSearchRulesModel> _repository;
    private readonly IRepository<FlightSearchRuleOriginDestinationsModel> _flightSearchRuleOriginDestinationsRepository;

    public GetFlightSearchRulesQueryHandler(IRepository<FlightSearchRulesModel> repository,
        IRepository<FlightSearchRuleOriginDestinationsModel> flightSearchRuleOriginDestinationsRepository)
    {
        _repository = repository;
        _flightSearchRuleOriginDestinationsRepository = flightSearchRuleOriginDestinationsRepository;
    }
    public async Task<SysResult<FlightSearchRulesDTOModel>> Handle(GetFlightSearchRulesQuery request, CancellationToken cancellationToken)
    {
        // Providers and clients are loaded with the rule so the id lists in the DTO can be built
        // from them.
        var result = await _repository.SingleOrDefaultAsync(c => c.Id == request.Id,
            d => d.FlightSearchRuleProviders,
            d => d.FlightSearchRuleClients);
        if (result == null)
        {
            throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
        }

        // Origin-destination rows are fetched separately, filtered on FlightSearchRuleId, with the
        // four city and country navigations loaded for the display texts.
        var originDestinations = await _flightSearchRuleOriginDestinationsRepository.GetWhereAsync(c => c.FlightSearchRuleId == request.Id,
           d => d.OriginCity,
           d => d.DestinationCity,
           d => d.OriginCountry,
           d => d.DestinationCountry
           );

        // Each route end prefers its city, then its country, then "*" when it has neither, so a
        // row with both a city and a country shows the city. Location ids follow the same order as
        // "City_{id}", "Country_{id}" or an empty string; for example, OriginCityId 12 gives
        // "City_12". Rows are sorted by Inx after mapping, so the list comes back in Inx order
        // whatever order the query returned.
        return new SysResult<FlightSearchRulesDTOModel>()
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = new()
            {
                Id = result.Id,
                IsActive = result.IsActive.ToActiveStatus(),
                Title = result.Title,
                FlightRuleInclusionTypeId = result.FlightRuleInclusionTypeId,
                ProviderIds = result.FlightSearchRuleProviders.Select(c => c.ProviderId.ToString()).ToList(),
                ClientIds = result.FlightSearchRuleClients.Select(c => c.ClientId.ToString()).ToList(),
                FlightSearchRuleOriginDestinations = originDestinations.Select(c => new Application.DTOs.Panel.VairableDefinitions.FlightRuleOriginDestinationsDTOModel()
                {
                    Inx = c.Inx,
                    OriginLocationText = c.OriginCity != null
                        ? $"{c.OriginCity.Code}, {c.OriginCity.Name}"
                        : c.OriginCountry != null
                            ? $"{c.OriginCountry.Code}, {c.OriginCountry.Name}"
                            : "*",
                    DestinationLocationText = c.DestinationCity != null
                        ? $"{c.DestinationCity.Code}, {c.DestinationCity.Name}"
                        : c.DestinationCountry != null
                            ? $"{c.DestinationCountry.Code}, {c.DestinationCountry.Name}"
                            : "*",
                    OriginLocationId = c.OriginCityId != null
                        ? $"City_{c.OriginCityId}"
                        : c.OriginCountryId != null
                            ? $"Country_{c.OriginCountryId}"
                            : "",
                    DestinationLocationId = c.DestinationCityId != null
                        ? $"City_{c.DestinationCityId}"
                        : c.DestinationCountryId != null
                            ? $"Country_{c.DestinationCountryId}"
                            : "",
                }).OrderBy(c => c.Inx).ToList()
            }
        };
    }
}
