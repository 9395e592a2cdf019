/*
 * Loads one flight search output rule by Id and shapes it for editing. The rule comes with its
 * provider, client and airline links, and its origin–destination rows are fetched in a second
 * query with their city, airport and country navigations. If no rule has the Id, Handle throws a
 * BusinessLogicErrorException before the route query runs. Ids come back as strings, and each
 * route end becomes a display text and a typed location id.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Handlers.Queries
{
    public class GetFlightSearchOutputRulesQueryHandler : IRequestHandler<GetFlightSearchOutputRulesQuery, SysResult<FlightSearchOutputRulesDTOModel>>
    {
        private readonly IRepository<FlightSearchOutputRulesModel> _repository;
        private readonly IRepository<FlightSearchOutputRuleOriginDestinationsModel> _flightSearchOutputRuleOriginDestinationsRepository;

        public GetFlightSearchOutputRulesQueryHandler(IRepository<FlightSearchOutputRulesModel> repository, IRepository<FlightSearchOutputRuleOriginDestinationsModel> flightSearchOutputRuleOriginDestinationsRepository)
        {
            _repository = repository;
            _flightSearchOutputRuleOriginDestinationsRepository = flightSearchOutputRuleOriginDestinationsRepository;
        }

        public async Task<SysResult<FlightSearchOutputRulesDTOModel>> Handle(GetFlightSearchOutputRulesQuery request, CancellationToken cancellationToken)
        {
            // Only the three link collections are included here. Routes need their own location
            // navigations, so they are loaded separately below and filtered by
            // FlightSearchOutputRuleId.
            var result = await _repository.SingleOrDefaultAsync(c => c.Id == request.Id, c => c.FlightSearchOutputRuleProviders,
                c => c.FlightSearchOutputRuleClients,
                c => c.FlightSearchOutputRuleAirlines
                );

            if (result == null)
            {
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
            }

            var resultRouteLocation =  await _flightSearchOutputRuleOriginDestinationsRepository.GetWhereAsync(c => c.FlightSearchOutputRuleId == request.Id,
                 c => c.OriginCity, c => c.DestinationCity , c => c.OriginAirport ,c => c.DestinationAirport, c => c.OriginCountry, c => c.DestinationCountry);

            // IsActive and IsReverseRouteIncluded go through ToActiveStatus, and provider, client
            // and airline ids go out as strings.
            var MappedResult = new FlightSearchOutputRulesDTOModel
            {
                Id = result.Id,
                IsActive = result.IsActive.ToActiveStatus(),
                FlightRuleInclusionTypeId = result.FlightRuleInclusionTypeId,
                Title = result.Title,
                FlightTypeId = result.FlightTypeId,
                IsReverseRouteIncluded = result.IsReverseRouteIncluded.ToActiveStatus(),
                ProviderIds = result.FlightSearchOutputRuleProviders.Select(c => c.ProviderId.ToString()).ToList(),
                ClientIds = result.FlightSearchOutputRuleClients.Select(c => c.ClientId.ToString()).ToList(),
                AirlineIds = result.FlightSearchOutputRuleAirlines.Select(c => c.AirlineId.ToString()).ToList(),
                FlightSearchOutputRuleOriginDestinations = resultRouteLocation.Select(c => new FlightRuleOriginDestinationsDTOModel
                {
                    Inx = c.Inx,
                    OriginLocationText = c.OriginCity != null ? c.OriginCity.Code + ", " + c.OriginCity.Name : c.OriginAirport != null ? c.OriginAirport.Code + ", " + c.OriginAirport.Name : c.OriginCountry != null ? c.OriginCountry.Code + ", " + c.OriginCountry.Name : "*",
                    DestinationLocationText = c.DestinationCity != null ? c.DestinationCity.Code + ", " + c.DestinationCity.Name : c.DestinationAirport != null ? c.DestinationAirport.Code + ", " + c.DestinationAirport.Name : c.DestinationCountry != null ? c.DestinationCountry.Code + ", " + c.DestinationCountry.Name : "*",
                    OriginLocationId = c.OriginCityId != null ? "City_" + c.OriginCityId : c.OriginAirportId != null ? "Airport_" + c.OriginAirportId : c.OriginCountryId != null ? "Country_" + c.OriginCountryId : "",
                    DestinationLocationId = c.DestinationCityId != null ? "City_" + c.DestinationCityId : c.DestinationAirportId != null ? "Airport_" + c.DestinationAirportId : c.DestinationCountryId != null ? "Country_" + c.DestinationCountryId : "",
                }).OrderBy(c=>c.Inx).ToList()
            };

            return new SysResult<FlightSearchOutputRulesDTOModel>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = MappedResult,
            };
        }
    }
}
