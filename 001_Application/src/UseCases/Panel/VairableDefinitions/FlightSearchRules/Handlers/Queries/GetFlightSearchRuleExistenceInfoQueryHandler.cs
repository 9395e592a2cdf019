/*
 * Reports whether a system-added flight search rule already covers a given provider, returning a
 * flag plus that rule's id.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Handlers.Queries;


public class GetFlightSearchRuleExistenceInfoQueryHandler : IRequestHandler<GetFlightSearchRuleExistenceInfoQuery, FlightSearchRuleExistenceDTOModel>
{
    private readonly IRepository<FlightSearchRulesModel> _repository;

    public GetFlightSearchRuleExistenceInfoQueryHandler(IRepository<FlightSearchRulesModel> repository)
    {
        _repository = repository;
    }

    public async Task<FlightSearchRuleExistenceDTOModel> Handle(GetFlightSearchRuleExistenceInfoQuery request, CancellationToken cancellationToken)
    {
        // Only rules with IsAddedBySystem set count, so a user-created rule for the same provider
        // is ignored. If several rules match, FirstOrDefaultAsync returns just one of them.
        var existingRecord = await _repository.FirstOrDefaultAsync(c => c.IsAddedBySystem && c.FlightSearchRuleProviders.Any(c => c.ProviderId == request.ProviderId));

        // FlightSearchRuleId stays null when no rule matched.
        return new FlightSearchRuleExistenceDTOModel() { IsExist = existingRecord != null, FlightSearchRuleId = existingRecord?.Id };
    }
}
