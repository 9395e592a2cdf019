/*
 * Edits an existing flight search rule. The request must carry at least one origin-destination
 * route, with no repeated route, before any database work starts. Inside a read-committed
 * transaction the handler loads the rule and refuses a manual edit of a system-added rule. It
 * deletes the old routes and rebuilds them from the DTO with a computed priority level. Provider
 * and client links are replaced only for rules not added by the system. Finally it stamps the
 * modification user and time, then updates and saves the rule.
 */
using System.Data;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;
using Application.Utilities.Panel;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Handlers.Commands;

public class UpdateFlightSearchRulesCommandHandler : IRequestHandler<UpdateFlightSearchRulesCommand, SysResult>
{
    private readonly IRepository<FlightSearchRulesModel> _repository;
    private readonly IRepository<FlightSearchRuleProvidersModel> _flightSearchRuleProvidersRepository;
    private readonly IRepository<FlightSearchRuleClientsModel> _flightSearchRuleClientsRepository;
    private readonly IRepository<FlightSearchRuleOriginDestinationsModel> _flightSearchRuleOriginDestinationsRepository;
    private readonly ITransactionHandler _transactionHandler;

    public UpdateFlightSearchRulesCommandHandler(IRepository<FlightSearchRulesModel> repository, ITransactionHandler transactionHandler, IRepository<FlightSearchRuleProvidersModel> flightSearchRuleProvidersRepository, IRepository<FlightSearchRuleClientsModel> flightSearchRuleClientsRepository, IRepository<FlightSearchRuleOriginDestinationsModel> flightSearchRuleOriginDestinationsRepository)
    {
        _repository = repository;
        _transactionHandler = transactionHandler;
        _flightSearchRuleProvidersRepository = flightSearchRuleProvidersRepository;
        _flightSearchRuleClientsRepository = flightSearchRuleClientsRepository;
        _flightSearchRuleOriginDestinationsRepository = flightSearchRuleOriginDestinationsRepository;
    }

    public async Task<SysResult> Handle(UpdateFlightSearchRulesCommand request, CancellationToken cancellationToken)
    {
        // A missing or empty route list is rejected with a validation exception before the
        // transaction starts.
        if (request.viewModel.FlightSearchRuleOriginDestinations == null ||
            !request.viewModel.FlightSearchRuleOriginDestinations.Any())
        {
            throw new global::System.ComponentModel.DataAnnotations.ValidationException(SharedResources.AtLeastOneSourceAndDestinationRequired);
        }

        // Once the guard above passes this test holds, so ValidateNoDuplicateRoutes.Check sees
        // every accepted route list before any row changes.
        if (request.viewModel.FlightSearchRuleOriginDestinations != null &&
            request.viewModel.FlightSearchRuleOriginDestinations.Any())
        {
            ValidateNoDuplicateRoutes.Check(request.viewModel.FlightSearchRuleOriginDestinations);
        }

        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            var data = await _repository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id);
            // An unknown id raises BusinessLogicErrorException inside the transaction, before any
            // delete runs.
            if (data == null)
            {
                throw new BusinessLogicErrorException(Resources.Panel.SharedResources.DataWasNotFound);
            }

            // Only manual updates are blocked for system-added rules. A non-manual update of such
            // a rule still changes its routes, title, status and inclusion type, but keeps its
            // provider and client links.
            if (request.IsManualUpdate && data.IsAddedBySystem)
            {
                throw new BusinessLogicErrorException(SharedResources.SystemEntryNotEditable);
            }
            
            // Old provider and client links are cleared only for rules made by hand, and both
            // lists are reassigned below only for those rules.
            if (data.IsAddedBySystem == false)
            {
                _flightSearchRuleProvidersRepository.Delete(c => c.FlightSearchRuleId == data.Id);
                await _flightSearchRuleProvidersRepository.SaveChangesAsync();
            
                _flightSearchRuleClientsRepository.Delete(c => c.FlightSearchRuleId == data.Id);
                await _flightSearchRuleClientsRepository.SaveChangesAsync();
            }
        

            // Routes are cleared for every rule, system-added or not, because they are always
            // rebuilt below.
            _flightSearchRuleOriginDestinationsRepository.Delete(c => c.FlightSearchRuleId == data.Id);
            await _flightSearchRuleOriginDestinationsRepository.SaveChangesAsync();
        
            data.IsActive = request.viewModel.IsActive.ToBoolean();
            data.Title = request.viewModel.Title;
            data.FlightRuleInclusionTypeId = request.viewModel.FlightRuleInclusionTypeId;
            // Each processed route becomes a new child row holding its Inx and its city and
            // country ids. Its PriorityLevel is computed from the origin and destination location
            // ids.
            data.FlightSearchRuleOriginDestinations = request.viewModel.FlightSearchRuleOriginDestinations?
                .ToProcessedViewModel().Select(c=> new FlightSearchRuleOriginDestinationsModel()
                {
                    Inx = c.Inx,
                    OriginCityId = c.OriginCityId,
                    DestinationCityId = c.DestinationCityId,
                    OriginCountryId = c.OriginCountryId,
                    DestinationCountryId = c.DestinationCountryId,
                    PriorityLevel = OriginDestinationsPriorityLevelCalculator.Calculate(c.OriginLocationId,c.DestinationLocationId)
                }).ToList()!;
            if (data.IsAddedBySystem == false)
            {
                // A null ProviderIds or ClientIds leaves the matching list null, which the
                // null-forgiving operator allows. Each id is passed through Convert.ToInt32.
                data.FlightSearchRuleProviders= request.viewModel.ProviderIds?.Select(item => new FlightSearchRuleProvidersModel()
                {
                    ProviderId = Convert.ToInt32(item)
                }).ToList()!;
            
                data.FlightSearchRuleClients= request.viewModel.ClientIds?.Select(item => new FlightSearchRuleClientsModel()
                {
                    ClientId = Convert.ToInt32(item),
                }).ToList()!;
            }

            // The audit fields take the caller's id, which may be null, and the current UTC time.
            data.ModUserId = request.CurrentUserId;
            data.ModDateTime = DateTime.UtcNow;
            // Update and save persist the edited fields together with the newly assigned child
            // lists.
            _repository.Update(data);
            await _repository.SaveChangesAsync();
        }, null);
        
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited
        };
    }
}
