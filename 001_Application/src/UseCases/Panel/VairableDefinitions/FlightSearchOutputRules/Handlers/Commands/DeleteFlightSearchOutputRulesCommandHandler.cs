/*
 * Deletes one or more flight search output rules and their linked origin-destination, provider,
 * client and airline rows inside one read-committed transaction. Handle applies the same
 * Id-membership test to every repository. Child rows are matched by FlightSearchOutputRuleId and
 * rule rows by Id, and the rule rows are saved last. Success is reported without checking how many
 * rows matched, so an empty list or Ids that do not exist still return the deleted message.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Commands;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.Data;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Handlers.Commands
{
    public class DeleteFlightSearchOutputRulesCommandHandler : IRequestHandler<DeleteFlightSearchOutputRulesCommand, SysResult>
    {
        private readonly IRepository<
            FlightSearchOutputRulesModel> _repository;
        private readonly IRepository<
            FlightSearchOutputRuleProvidersModel> _FlightSearchOutputRuleProvidersRepository;
        private readonly IRepository<
            FlightSearchOutputRuleClientsModel> _FlightSearchOutputRuleClientsRepository;
        private readonly IRepository<FlightSearchOutputRuleAirlinesModel>
             _flightSearchOutputRuleAirlinesRepository;
        private readonly IRepository<FlightSearchOutputRuleOriginDestinationsModel> _flightSearchOutputRuleOriginDestinationsRepository;
        private readonly ITransactionHandler _transactionHandler;

        public DeleteFlightSearchOutputRulesCommandHandler
            (IRepository<
            FlightSearchOutputRulesModel> repository,
            IRepository<FlightSearchOutputRuleProvidersModel> FlightSearchOutputRuleProvidersRepository,
            IRepository<FlightSearchOutputRuleClientsModel> FlightSearchOutputRuleClientsRepository,
            ITransactionHandler transactionHandler,
            IRepository<FlightSearchOutputRuleAirlinesModel>
             flightSearchOutputRuleAirlinesRepository,
            IRepository<FlightSearchOutputRuleOriginDestinationsModel> flightSearchOutputRuleOriginDestinationsRepository)
        {
            _repository = repository;
            _FlightSearchOutputRuleProvidersRepository = FlightSearchOutputRuleProvidersRepository;
            _FlightSearchOutputRuleClientsRepository = FlightSearchOutputRuleClientsRepository;
            _transactionHandler = transactionHandler;
            _flightSearchOutputRuleAirlinesRepository = flightSearchOutputRuleAirlinesRepository;
            _flightSearchOutputRuleOriginDestinationsRepository = flightSearchOutputRuleOriginDestinationsRepository;
        }

        public async Task<SysResult> Handle(DeleteFlightSearchOutputRulesCommand request, CancellationToken cancellationToken)
        {

            // All five deletes and saves run inside this delegate, so they share one
            // read-committed transaction.
            await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
            {
                // Each child table is cleared and saved before the rule rows are saved, so no
                // child row still points at a rule when that rule is removed. For example, with
                // Ids [3, 7], every origin-destination row whose FlightSearchOutputRuleId is 3 or
                // 7 is deleted.
                _flightSearchOutputRuleOriginDestinationsRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.FlightSearchOutputRuleId));
                await _flightSearchOutputRuleOriginDestinationsRepository.SaveChangesAsync();


                _FlightSearchOutputRuleProvidersRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.FlightSearchOutputRuleId));
                await _FlightSearchOutputRuleProvidersRepository.SaveChangesAsync();

                _FlightSearchOutputRuleClientsRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.FlightSearchOutputRuleId));
                await _FlightSearchOutputRuleClientsRepository.SaveChangesAsync();

                // The rule rows are only marked for deletion here. Their own save comes last,
                // after the airline rows, which are the final child table to be cleared.
                _repository.Delete(c => request.Request.Select(d => d.Id).Contains(c.Id));
                _flightSearchOutputRuleAirlinesRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.FlightSearchOutputRuleId));
                await _flightSearchOutputRuleAirlinesRepository.SaveChangesAsync();

                await _repository.SaveChangesAsync();

            });

            // Built only after the transaction delegate has finished. It reports success but not
            // how many rules were removed.
            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted
            };
        }
    }


}
