/*
 * Answers a MediatR query by building a repository query over flight search output rules, shaping
 * each rule into a DTO, and having the same repository execute it. The request carries no
 * parameters, so the result is filtered only by the rule's active flag. Control passes from the
 * filter and its related-collection expressions, through the projection, to the execution call
 * that produces the returned list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Queries;
using Domain.Models.VairableDefinitions;
using Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules;
using Application.DTOs.Api.VairableDefinitions;


namespace Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Handlers.Queries
{
    internal class GetFlightSearchOutputRulesListQueryHandler : IRequestHandler<GetFlightSearchOutputRulesListQuery, List<FlightSearchOutputRulesDTOModel>>
    {
        /// <summary>
        /// Supplied through the constructor; used both to build the query and to run it.
        /// </summary>
        private readonly IRepository<FlightSearchOutputRulesModel> _flightSearchRulesRepository;

        public GetFlightSearchOutputRulesListQueryHandler(IRepository<FlightSearchOutputRulesModel> flightSearchRulesRepository)
        {
            _flightSearchRulesRepository = flightSearchRulesRepository;
        }

        /// <summary>
        /// Each DTO keeps the rule's Id, inclusion type and flight type. Its linked rows are cut
        /// down: airlines to their code alone, providers and clients to their ids, and
        /// origin-destination rows to the city, airport and country ids on each side.
        /// </summary>
        public async Task<List<FlightSearchOutputRulesDTOModel>> Handle(GetFlightSearchOutputRulesListQuery request, CancellationToken cancellationToken)
        {
            // Keeps only rules whose IsActive is true. The four expressions that follow name the
            // related collections that the projection below reads.
            var query = _flightSearchRulesRepository.Where(c => c.IsActive,
                c => c.FlightSearchOutputRuleAirlines,
                c => c.FlightSearchOutputRuleClients,
                c => c.FlightSearchOutputRuleProviders,
                c => c.FlightSearchOutputRuleOriginDestinations
                ).
                   Select(c => new FlightSearchOutputRulesDTOModel
                   {
                       Id = c.Id,
                       FlightSearchOutputRuleAirlines = c.FlightSearchOutputRuleAirlines.Select(c =>
                           new FlightSearchOutputRuleAirlinesDTOModel
                           {
                               Airline = new AirlinesDTOModel { Code = c.Airline.Code}
                           }).ToList(),
                       FlightRuleInclusionTypeId = c.FlightRuleInclusionTypeId,
                       FlightTypeId = c.FlightTypeId,

                       FlightSearchOutputRuleProviders = c.FlightSearchOutputRuleProviders.Select(c => new FlightSearchOutputRuleProvidersDTOModel { ProviderId = c.ProviderId }).ToList(),

                       FlightSearchOutputRuleClients = c.FlightSearchOutputRuleClients.Select(c => new FlightSearchOutputRuleClientsDTOModel { ClientId = c.ClientId }).ToList(),

                       FlightSearchOutputRuleOriginDestinations = c.FlightSearchOutputRuleOriginDestinations.Select(c => new FlightSearchOutputRuleOriginDestinationsDTOModel { OriginCityId = c.OriginCityId, 
                           OriginAirportId = c.OriginAirportId, 
                           OriginCountryId = c.OriginCountryId, 
                           DestinationAirportId  = c.DestinationAirportId ,
                           DestinationCityId = c.DestinationCityId,
                           DestinationCountryId = c.DestinationCountryId,

                       }).ToList(),
                   });

            // The projected query is passed back to the same repository for execution, and the
            // list it yields is returned unchanged.
            var result = await _flightSearchRulesRepository.ExecuteQuery<FlightSearchOutputRulesDTOModel>(query);

            return result;
        }
    }
}
