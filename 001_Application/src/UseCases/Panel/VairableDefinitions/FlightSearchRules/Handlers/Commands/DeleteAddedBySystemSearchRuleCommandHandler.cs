/*
 * Removes the flight search rules that the system added and that link to a given provider, then
 * saves. Rules made by hand stay, even when they link to that provider. Nothing is returned but
 * Unit.
 */
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Handlers.Commands;

public class DeleteAddedBySystemSearchRuleCommandHandler : IRequestHandler<DeleteAddedBySystemSearchRuleCommand, Unit>
{
    private readonly IRepository<FlightSearchRulesModel> _repository;

    public DeleteAddedBySystemSearchRuleCommandHandler(IRepository<FlightSearchRulesModel> repository)
    {
        _repository = repository;
    }

    public async Task<Unit> Handle(DeleteAddedBySystemSearchRuleCommand request, CancellationToken cancellationToken)
    {
        // A rule matches only if it is flagged as system-added and at least one of its provider
        // links has the requested ProviderId; a rule with no provider links never matches.
        _repository.Delete(c=> c.IsAddedBySystem && c.FlightSearchRuleProviders.Any(c=>c.ProviderId == request.ProviderId));
        await _repository.SaveChangesAsync();
        return Unit.Value;
    }
}
