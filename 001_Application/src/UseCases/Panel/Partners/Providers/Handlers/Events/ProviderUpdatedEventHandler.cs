/*
 * Reacts to a provider's route-sync flag changing. When sync is turned on it runs the active-route
 * update service for the provider. When sync is turned off it looks up the provider's flight
 * search rule through a MediatR query and, if one exists, deletes it with a delete command.
 */
using Application.Contracts.Application.Services.Panel.Bookings.VairableDefinitions;
using Application.DTOs.Panel.Base;
using Application.UseCases.Panel.Partners.Providers.Events;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;
using MediatR;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Events
{
    public class ProviderUpdatedEventHandler : INotificationHandler<ProviderUpdatedEvent>
    {
        private readonly IMediator _mediator;
        private readonly IUpdateActiveRoutesService _updateActiveRoutesService;

        public ProviderUpdatedEventHandler(IMediator mediator, IUpdateActiveRoutesService updateActiveRoutesService)
        {
            _mediator = mediator;
            _updateActiveRoutesService = updateActiveRoutesService;
        }

        public async Task Handle(ProviderUpdatedEvent inputParams, CancellationToken cancellationToken)
        {
            // The event carries the new flag value, so true means sync has just been enabled.
            if (inputParams.HasActiveRouteSync)
                await _updateActiveRoutesService.Handle(inputParams.ProviderId, inputParams.CurrentUserId);
            else
            {
                // The query result tells whether a flight search rule exists for this provider
                // and, if so, gives its id.
                var existanceResult = await _mediator.Send(new GetFlightSearchRuleExistenceInfoQuery() { ProviderId = inputParams.ProviderId });

                // FlightSearchRuleId is read with .Value only after IsExist is true, and a
                // single-item id list is sent to the delete command.
                if (existanceResult.IsExist)
                    await _mediator.Send(new DeleteFlightSearchRulesCommand() { Request = [new IntegerIdentifierDTOModel() { Id = existanceResult.FlightSearchRuleId.Value }] });
            }
        }
    }
}
