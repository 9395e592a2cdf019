/*
 * Deletes a batch of flight fare rules together with every row that links them to routes,
 * providers, clients and airlines. Inside one ReadCommitted ExecuteAsync call, it clears the rows
 * in each link table whose FlightFareRuleId is among the request's Ids, saving after each table.
 * It then deletes the rules themselves.
 */
using System.Data;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Commands;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Handlers.Commands;

public class DeleteFlightFareRulesCommandHandler : IRequestHandler<DeleteFlightFareRulesCommand, SysResult>
{
    /// <summary>
    /// The four repositories below hold rows tied to a rule through FlightFareRuleId.
    /// </summary>
    private readonly IRepository<FlightFareRulesModel> _repository;
    private readonly IRepository<FlightFareRuleProvidersModel> _flightFareRuleProvidersRepository;
    private readonly IRepository<FlightFareRuleClientsModel> _flightFareRuleClientsRepository;
    private readonly IRepository<FlightFareRuleAirlinesModel> _flightFareRuleAirlinesRepository;
    private readonly IRepository<FlightFareRuleOriginDestinationsModel> _flightFareRuleOriginDestinationsRepository;
    private readonly ITransactionHandler _transactionHandler;

    public DeleteFlightFareRulesCommandHandler(IRepository<FlightFareRulesModel> repository,
        IRepository<FlightFareRuleProvidersModel> flightFareRuleProvidersRepository,
        IRepository<FlightFareRuleClientsModel> flightFareRuleClientsRepository,
        ITransactionHandler transactionHandler,
        IRepository<FlightFareRuleAirlinesModel> flightFareRuleAirlinesRepository,
        IRepository<FlightFareRuleOriginDestinationsModel> flightFareRuleOriginDestinationsRepository)
    {
        _repository = repository;
        _flightFareRuleProvidersRepository = flightFareRuleProvidersRepository;
        _flightFareRuleClientsRepository = flightFareRuleClientsRepository;
        _transactionHandler = transactionHandler;
        _flightFareRuleAirlinesRepository = flightFareRuleAirlinesRepository;
        _flightFareRuleOriginDestinationsRepository = flightFareRuleOriginDestinationsRepository;
    }

    public async Task<SysResult> Handle(DeleteFlightFareRulesCommand request,
        CancellationToken cancellationToken)
    {
        // Link rows are removed before the rules so that no row pointing at a rule's Id is left
        // when the rule itself goes.
        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            // Example: ids [5, 7] match every route row whose FlightFareRuleId is 5 or 7. An empty
            // list matches nothing, and a repeated id is harmless because only membership is
            // tested.
            _flightFareRuleOriginDestinationsRepository.Delete(c =>
                request.Request.Select(d => d.Id).Contains(c.FlightFareRuleId));
            await _flightFareRuleOriginDestinationsRepository.SaveChangesAsync();

            _flightFareRuleProvidersRepository.Delete(c =>
                request.Request.Select(d => d.Id).Contains(c.FlightFareRuleId));
            await _flightFareRuleProvidersRepository.SaveChangesAsync();

            _flightFareRuleClientsRepository.Delete(c =>
                request.Request.Select(d => d.Id).Contains(c.FlightFareRuleId));
            await _flightFareRuleClientsRepository.SaveChangesAsync();

            _flightFareRuleAirlinesRepository.Delete(c =>
                request.Request.Select(d => d.Id).Contains(c.FlightFareRuleId));
            await _flightFareRuleAirlinesRepository.SaveChangesAsync();

            // This step matches on the rule's own Id rather than FlightFareRuleId, and it runs
            // last, after all four link tables are cleared.
            _repository.Delete(c => request.Request.Select(d => d.Id).Contains(c.Id));
            await _repository.SaveChangesAsync();
        });

        // Success is returned even when no supplied Id matched a row, because nothing counts the
        // deleted rows.
        return new()
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyDeleted
        };
    }
}
