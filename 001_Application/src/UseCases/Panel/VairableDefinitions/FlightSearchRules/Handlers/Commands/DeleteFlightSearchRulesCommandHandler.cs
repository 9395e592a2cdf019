/*
 * Deletes a batch of flight search rules by id inside one read-committed transaction. The child
 * rows go first: origin-destination routes, then provider links, then client links, each
 * repository saving in turn. The rule rows go last, so every child row is gone before the rule it
 * references is removed. The handler then returns a success SysResult with the shared "deleted"
 * message.
 */
using System.Data;
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Handlers.Commands;

public class DeleteFlightSearchRulesCommandHandler : IRequestHandler<DeleteFlightSearchRulesCommand, SysResult>
{
    private readonly IRepository<FlightSearchRulesModel> _repository;
    private readonly IRepository<FlightSearchRuleProvidersModel> _flightSearchRuleProvidersRepository;
    private readonly IRepository<FlightSearchRuleClientsModel> _flightSearchRuleClientsRepository;
    private readonly IRepository<FlightSearchRuleOriginDestinationsModel> _flightSearchRuleOriginDestinationsRepository;
    private readonly ITransactionHandler _transactionHandler;

    public DeleteFlightSearchRulesCommandHandler(IRepository<FlightSearchRulesModel> repository,IRepository<FlightSearchRuleProvidersModel> flightSearchRuleProvidersRepository,IRepository<FlightSearchRuleClientsModel> flightSearchRuleClientsRepository,ITransactionHandler transactionHandler,IRepository<FlightSearchRuleOriginDestinationsModel> flightSearchRuleOriginDestinationsRepository)
    {
        _repository = repository;
        _flightSearchRuleProvidersRepository = flightSearchRuleProvidersRepository;
        _flightSearchRuleClientsRepository = flightSearchRuleClientsRepository;
        _transactionHandler = transactionHandler;
        _flightSearchRuleOriginDestinationsRepository = flightSearchRuleOriginDestinationsRepository;
    }

    public async Task<SysResult> Handle(DeleteFlightSearchRulesCommand request, CancellationToken cancellationToken)
    {
        // All four deletes and saves run inside this single transaction call, with the final
        // argument passed as null.
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            // Each predicate projects the ids from request.Request again; an empty list gives no
            // match for any row, so nothing is removed.
            _flightSearchRuleOriginDestinationsRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.FlightSearchRuleId));
            await _flightSearchRuleOriginDestinationsRepository.SaveChangesAsync();
        
            _flightSearchRuleProvidersRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.FlightSearchRuleId));
            await _flightSearchRuleProvidersRepository.SaveChangesAsync();
        
            _flightSearchRuleClientsRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.FlightSearchRuleId));
            await _flightSearchRuleClientsRepository.SaveChangesAsync();
        
            // The rules themselves are deleted only after all three child tables have been cleared
            // for the same ids.
            _repository.Delete(c => request.Request.Select(d=>d.Id).Contains(c.Id));
            await _repository.SaveChangesAsync();
        }, null);
       
        // The message is the same however many rows were actually removed.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyDeleted,
        };
    }
}
