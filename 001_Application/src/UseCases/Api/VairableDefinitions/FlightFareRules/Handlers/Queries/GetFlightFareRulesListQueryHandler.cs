/*
 * Lists flight fare rules that are active and whose request-date window contains today. Each rule
 * comes back with its currency, providers, clients, airlines and origin-destination pairs mapped
 * into DTOs. The filter, the include list and the projection are built as one query through the
 * repository's Where, and ExecuteQuery runs it and returns the list.
 */
using Application.DTOs.Api.VairableDefinitions;
using Application.DTOs.Api.VairableDefinitions.FlightFareRules;
using Application.UseCases.Api.VairableDefinitions.FlightFareRules.Queries;
using Domain.Models.VairableDefinitions;
using Application.Contracts.Persistence.Shared;
using MediatR;
using Microsoft.EntityFrameworkCore;

namespace Application.UseCases.Api.VairableDefinitions.FlightFareRules.Handlers.Queries;

internal class GetFlightFareRulesListQueryHandler : IRequestHandler<GetFlightFareRulesListQuery, List<FlightFareRulesDTOModel>>
{
    private readonly IRepository<FlightFareRulesModel> _flightFareRulesRepository;
    public GetFlightFareRulesListQueryHandler(IRepository<FlightFareRulesModel> flightFareRulesRepository)
    {
        _flightFareRulesRepository = flightFareRulesRepository;
    }

    /// <summary>
    /// In each DTO the link rows shrink to ids, the airlines to their Code only, and the currency
    /// to Id, Code and ExchangeRate. Inx, the three value fields and the type ids are copied
    /// unchanged.
    /// </summary>
    public async Task<List<FlightFareRulesDTOModel>> Handle(GetFlightFareRulesListQuery request, CancellationToken cancellationToken)
    {
        // The date comes from local server time, truncated to midnight, so the day boundary
        // follows the server's clock rather than UTC.
        var today = DateTime.Now.Date;

        // A null RequestDateFrom or RequestDateTo leaves that side open, and both ends are
        // inclusive. For example, with From null and To set to today the rule matches, while with
        // To set to yesterday it does not. FlightDateFrom and FlightDateTo are only copied into
        // the DTO, not checked here.
        var sql = _flightFareRulesRepository
            .Where(c => c.IsActive && (c.RequestDateFrom == null || c.RequestDateFrom <= today) && (c.RequestDateTo == null || today <= c.RequestDateTo),
                includeExpressions: [
                c => c.Currency,
                c => c.FlightFareRuleProviders,
                c => c.FlightFareRuleClients,
                c => c.FlightFareRuleAirlines,
                c => c.FlightFareRuleOriginDestinations
                ]
                )
            .Select(c => new FlightFareRulesDTOModel
            {           
                Id = c.Id,
                AdultValue = c.AdultValue,
                ChildValue = c.ChildValue,          
                CurrencyId = c.CurrencyId,
                InfantValue = c.InfantValue,
                Inx = c.Inx,
                FlightFareRuleTypeId = c.FlightFareRuleTypeId,
                FlightDateFrom = c.FlightDateFrom,
                FlightDateTo = c.FlightDateTo,            
                FlightFareRuleCalculationMethodTypeId = c.FlightFareRuleCalculationMethodTypeId,
                FlightFareRuleCalculationTypeId = c.FlightFareRuleCalculationTypeId,

                FlightFareRuleProviders = c.FlightFareRuleProviders.Select(d => new FlightFareRuleProvidersDTOModel
                {
                    ProviderId = d.ProviderId
                }).ToList(),

                FlightFareRuleClients = c.FlightFareRuleClients.Select(d => new FlightFareRuleClientsDTOModel
                {
                    ClientId = d.ClientId
                }).ToList(),

                FlightFareRuleOriginDestinations = c.FlightFareRuleOriginDestinations.Select(d => new FlightFareRuleOriginDestinationsDTOModel
                {
                    DestinationAirportId = d.DestinationAirportId,
                    DestinationCityId = d.DestinationCityId,
                    DestinationCountryId = d.DestinationCountryId,
                    FlightFareRuleId = d.FlightFareRuleId,
                    OriginAirportId = d.OriginAirportId,
                    OriginCityId = d.OriginCityId,
                    OriginCountryId = d.OriginCountryId,

                }).ToList(),

                Currency = new CurrenciesDTOModel
                {
                    Id = c.Currency.Id,
                    Code = c.Currency.Code,
                    ExchangeRate = c.Currency.ExchangeRate,
                },
                FlightFareRuleAirlines = c.FlightFareRuleAirlines.Select(d => new FlightFareRuleAirlinesDTOModel
                {                   
                    Airline = new AirlinesDTOModel
                    {
                        Code = d.Airline.Code,
                    }
                }).ToList()
            }); ;

        return await _flightFareRulesRepository.ExecuteQuery(sql);
    }
}
