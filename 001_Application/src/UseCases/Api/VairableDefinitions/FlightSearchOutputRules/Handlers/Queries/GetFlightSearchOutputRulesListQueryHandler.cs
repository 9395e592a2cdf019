/*
 * Returns every active flight-search output rule as a list of DTOs, and the request carries no
 * parameters. The handler filters the rules repository on IsActive and projects each row field by
 * field into FlightSearchOutputRulesDTOModel. It then passes the composed query to the same
 * repository's ExecuteQuery, which runs it.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Api.VairableDefinitions.FlightSearchOutputRules;
using Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Api.VairableDefinitions.FlightSearchOutputRules.Handlers.Queries;


internal class GetFlightSearchOutputRulesListQueryHandler(IRepository<FlightSearchOutputRulesModel> flightSearchOutputRulessRepository) : IRequestHandler<GetFlightSearchOutputRulesListQuery, List<FlightSearchOutputRulesDTOModel>>
{
    private readonly IRepository<FlightSearchOutputRulesModel> _flightSearchOutputRulessRepository = flightSearchOutputRulessRepository;

    /// <summary>
    /// The request and cancellation token are not read, so the result depends only on which rules
    /// are active at the time of the call.
    /// </summary>
    public async Task<List<FlightSearchOutputRulesDTOModel>> Handle(GetFlightSearchOutputRulesListQuery request, CancellationToken cancellationToken)
    {
        // Inactive rules are dropped before the projection. Only the fields copied here reach the
        // DTO, so a new rule column shows up in the output only once it is added to this mapping.
        var query = _flightSearchOutputRulessRepository.Where(c => c.IsActive)
           .Select(c => new FlightSearchOutputRulesDTOModel
           {
               Id = c.Id,
               StopLimiterClassTypeId = c.StopLimiterClassTypeId,
               StopLimiterZeroStopTypeId = c.StopLimiterZeroStopTypeId,
               StopLimiterTransitTypeId = c.StopLimiterTransitTypeId,
               DepartureTimeTypeId = c.DepartureTimeTypeId,
               FlightSelectionTypeId = c.FlightSelectionTypeId,
               MealClassTypeId = c.MealClassTypeId,
               StopLimitAS = c.StopLimitAS,
               StopLimitDI = c.StopLimitDI,
               StopLimitBR = c.StopLimitBR,
               StopLimitBF = c.StopLimitBF,
               StopLimitASFrom = c.StopLimitASFrom,
               StopLimitDIFrom = c.StopLimitDIFrom,
               StopLimitBRFrom = c.StopLimitBRFrom,
               StopLimitBFFrom = c.StopLimitBFFrom,
               StopLimitAUFrom = c.StopLimitAUFrom,
               StopLimitNSFrom = c.StopLimitNSFrom
           });




        return await _flightSearchOutputRulessRepository.ExecuteQuery(query);

    }
}
