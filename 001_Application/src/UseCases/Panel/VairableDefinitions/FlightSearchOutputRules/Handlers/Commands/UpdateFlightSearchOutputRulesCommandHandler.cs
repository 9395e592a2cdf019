/*
 * Replaces an existing flight search output rule's settings and all of its provider, client,
 * airline and origin-destination rows within one read-committed transaction. It checks the airline
 * list, loads the rule by Id, deletes every stored child row for that rule, rebuilds the child
 * collections from the request, and saves the rule. Children are replaced wholesale rather than
 * merged: any Id left out of the request is gone after the update. The acting user and the current
 * UTC time are stamped on the rule before it is saved.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Extentions.Panel;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Commands;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.Data;
using System.Linq.Expressions;
namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Handlers.Commands
{
    public class UpdateFlightSearchOutputRulesCommandHandler : IRequestHandler<UpdateFlightSearchOutputRulesCommand, SysResult>
    {
        private readonly IRepository<
            FlightSearchOutputRulesModel> _repository;
        private readonly IRepository<
           FlightSearchOutputRuleProvidersModel> _FlightSearchOutputRuleProvidersRepository;
        private readonly IRepository<FlightSearchOutputRuleClientsModel> _FlightSearchOutputRuleClientsRepository;
        private readonly IRepository<FlightSearchOutputRuleAirlinesModel> _flightSearchOutputRuleAirlinesRepository;
        private readonly IRepository<FlightSearchOutputRuleOriginDestinationsModel> _flightSearchOutputRuleOriginDestinationsRepository;
        private readonly ITransactionHandler _transactionHandler;

        public UpdateFlightSearchOutputRulesCommandHandler
            (IRepository<
            FlightSearchOutputRulesModel> repository,
            ITransactionHandler transactionHandler,
            IRepository<FlightSearchOutputRuleProvidersModel> FlightSearchOutputRuleProvidersRepository,
            IRepository<FlightSearchOutputRuleClientsModel> FlightSearchOutputRuleClientsRepository,
            IRepository<FlightSearchOutputRuleAirlinesModel> flightSearchOutputRuleAirlinesRepository,
            IRepository<FlightSearchOutputRuleOriginDestinationsModel> flightSearchOutputRuleOriginDestinationsRepository)
        {
            _repository = repository;
            _transactionHandler = transactionHandler;
            _FlightSearchOutputRuleProvidersRepository = FlightSearchOutputRuleProvidersRepository;
            _FlightSearchOutputRuleClientsRepository = FlightSearchOutputRuleClientsRepository;
            _flightSearchOutputRuleAirlinesRepository = flightSearchOutputRuleAirlinesRepository;
            _flightSearchOutputRuleOriginDestinationsRepository = flightSearchOutputRuleOriginDestinationsRepository;
        }

        public async Task<SysResult> Handle(UpdateFlightSearchOutputRulesCommand request, CancellationToken cancellationToken)
        {
            // Validation, lookup, deletes and the final save all run inside this one delegate. A
            // failed check therefore stops the work before any child row is touched.
            await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
            {
                // At least one airline is required: a null or empty AirlineIds list is rejected.
                // Providers, clients and origin-destinations may be null or empty.
                if (request.viewModel.AirlineIds == null || !request.viewModel.AirlineIds.Any())
                {
                    throw new ValidationErrorException(SharedResources.AtLeastOneAirlineShouldBeSelected);
                }

                // The rule must already exist. If no row has this Id, a
                // BusinessLogicErrorException is thrown before any deletes.
                var data = await _repository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id);
                if (data == null)
                {
                    throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
                }



                // All four child tables are cleared for this rule, each saved in turn, before new
                // rows are attached further down. Without this step, the old links would remain
                // next to the new ones.
                _FlightSearchOutputRuleProvidersRepository.Delete(c => c.FlightSearchOutputRuleId == data.Id);
                await _FlightSearchOutputRuleProvidersRepository.SaveChangesAsync();

                _FlightSearchOutputRuleClientsRepository.Delete(c => c.FlightSearchOutputRuleId == data.Id);
                await _FlightSearchOutputRuleClientsRepository.SaveChangesAsync();

                _flightSearchOutputRuleAirlinesRepository.Delete(c => c.FlightSearchOutputRuleId == data.Id);
                await _flightSearchOutputRuleAirlinesRepository.SaveChangesAsync();

                _flightSearchOutputRuleOriginDestinationsRepository.Delete(c => c.FlightSearchOutputRuleId == data.Id);
                await _flightSearchOutputRuleOriginDestinationsRepository.SaveChangesAsync();

                // Scalar fields are overwritten from the request, with IsActive and
                // IsReverseRouteIncluded passed through ToBoolean.
                data.IsActive = request.viewModel.IsActive.ToBoolean();
                data.Title = request.viewModel.Title;
                data.FlightRuleInclusionTypeId = request.viewModel.FlightRuleInclusionTypeId;
                data.IsReverseRouteIncluded = request.viewModel.IsReverseRouteIncluded.ToBoolean();

                // Each Id is converted with Convert.ToInt32, so an item that cannot be converted
                // throws and the rule is not saved. For example, ProviderIds ["4", "9"] yields two
                // provider rows with ProviderId 4 and 9. When a list is null, the ?. operator sets
                // the collection itself to null.
                data.FlightSearchOutputRuleProviders = request.viewModel.ProviderIds?.Select(item => new FlightSearchOutputRuleProvidersModel { ProviderId = Convert.ToInt32(item) }).ToList();
                data.FlightSearchOutputRuleClients = request.viewModel.ClientIds?.Select(item => new FlightSearchOutputRuleClientsModel { ClientId = Convert.ToInt32(item) }).ToList();
                data.FlightSearchOutputRuleAirlines = request.viewModel.AirlineIds?.Select(item => new FlightSearchOutputRuleAirlinesModel { AirlineId = Convert.ToInt32(item) }).ToList();
                // Route entries first go through ToProcessedViewModel. Inx and the airport, city
                // and country Ids of both origin and destination are then copied into new
                // origin-destination rows.
                data.FlightSearchOutputRuleOriginDestinations = request.viewModel.FlightSearchOutputRuleOriginDestinations?.ToProcessedViewModel().Select(c => new FlightSearchOutputRuleOriginDestinationsModel
                {
                    Inx = c.Inx,
                    OriginAirportId = c.OriginAirportId,
                    DestinationAirportId = c.DestinationAirportId,
                    OriginCityId = c.OriginCityId,
                    DestinationCityId = c.DestinationCityId,
                    OriginCountryId = c.OriginCountryId,
                    DestinationCountryId = c.DestinationCountryId,
                }).ToList();
                data.FlightTypeId = request.viewModel.FlightTypeId;
                // Audit fields record who edited the rule, with the time taken in UTC.
                data.ModUserId = request.CurrentUserId;
                data.ModDateTime = DateTime.UtcNow;
                // The rule and its newly attached child collections are saved together with this
                // final save.
                _repository.Update(data);
                await _repository.SaveChangesAsync();
            });
            // Reached only when the transaction delegate has finished, and it returns the edited
            // message.
            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyEdited
            };
        }
    }

}
