/*
 * Creates one flight search rule from the command's view model. Requests without
 * origin-destination rows are rejected, and the remaining rows go through the duplicate-route
 * check. The rule entity is then built together with its provider, client and origin-destination
 * child lists and stored with one AddAsync followed by SaveChangesAsync. The user id and the
 * system-added flag come from the command rather than the view model.
 */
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
using System.ComponentModel.DataAnnotations;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Handlers.Commands;

public class CreateFlightSearchRulesCommandHandler : IRequestHandler<CreateFlightSearchRulesCommand, SysResult>
{
    private readonly IRepository<FlightSearchRulesModel> _repository;

    public CreateFlightSearchRulesCommandHandler(IRepository<FlightSearchRulesModel> repository)
    {
        _repository = repository;
    }

    public async Task<SysResult> Handle(CreateFlightSearchRulesCommand request, CancellationToken cancellationToken)
    {

        // A null or empty origin-destination list is refused with a ValidationException, so every
        // stored rule has at least one route row.
        if (request.viewModel.FlightSearchRuleOriginDestinations == null || !request.viewModel.FlightSearchRuleOriginDestinations.Any())
        {
            throw new ValidationException(SharedResources.AtLeastOneSourceAndDestinationRequired);
        }

        if (request.viewModel.FlightSearchRuleOriginDestinations != null && request.viewModel.FlightSearchRuleOriginDestinations.Any())
        {
            // The duplicate-route check runs before the entity is built, ahead of any repository
            // call.
            ValidateNoDuplicateRoutes.Check(request.viewModel.FlightSearchRuleOriginDestinations);
        }

        // Provider and client ids go through Convert.ToInt32 one by one, and a null id list leaves
        // that child collection null rather than empty. Origin-destination rows are first reshaped
        // by ToProcessedViewModel, and each row's PriorityLevel is derived from its origin and
        // destination location ids. ModDateTime and RegDateTime come from two separate
        // DateTime.UtcNow calls.
        FlightSearchRulesModel recordToStore = new()
        {
            IsActive = request.viewModel.IsActive.ToBoolean(),
            Title = request.viewModel.Title,
            FlightRuleInclusionTypeId = request.viewModel.FlightRuleInclusionTypeId,

            FlightSearchRuleProviders = request.viewModel.ProviderIds
            ?.Select(item => new FlightSearchRuleProvidersModel()
            {
                ProviderId = Convert.ToInt32(item)
            }).ToList(),

            FlightSearchRuleClients = request.viewModel.ClientIds?.Select(item => new FlightSearchRuleClientsModel()
            {
                ClientId = Convert.ToInt32(item)
            }).ToList(),

            FlightSearchRuleOriginDestinations = request.viewModel.FlightSearchRuleOriginDestinations?
                .ToProcessedViewModel().
                Select(c => new FlightSearchRuleOriginDestinationsModel()
                {
                    Inx = c.Inx,
                    OriginCityId = c.OriginCityId,
                    DestinationCityId = c.DestinationCityId,
                    OriginCountryId = c.OriginCountryId,
                    DestinationCountryId = c.DestinationCountryId,
                    PriorityLevel = OriginDestinationsPriorityLevelCalculator.Calculate(c.OriginLocationId,c.DestinationLocationId)
                }).ToList(),
            ModUserId = request.CurrentUserId,
            ModDateTime = DateTime.UtcNow,
            RegDateTime = DateTime.UtcNow,
            IsAddedBySystem = request.IsAddedBySystem
        };
        // Parent and child rows are added as one graph and written by the following
        // SaveChangesAsync.
        await _repository.AddAsync(recordToStore);
        await _repository.SaveChangesAsync();

        return new SysResult()
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded,
        };
    }
}
