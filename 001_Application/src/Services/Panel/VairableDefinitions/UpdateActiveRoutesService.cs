/*
 * Keeps a provider's system-maintained flight search include rule in line with the routes that
 * provider reports as active. Handle loads the provider's info and stops unless route sync is
 * enabled and the provider is active. By reflection, it finds a concrete request type for the
 * provider's type, gives that request the provider info and sends it to get origin-destination
 * pairs. If any pairs come back, it updates the provider's existing search rule or creates a new
 * one with those pairs. Each early exit returns without changing anything.
 */
using System.Reflection;
using Application.Contracts.Application.Abstractions.Panel;
using Application.Contracts.Application.Services.Panel.Bookings.VairableDefinitions;
using Application.Contracts.Common;
using Application.DTOs.Panel.Partners;
using Application.DTOs.Shared.Flights;
using Application.UseCases.Panel.Partners.Providers.Queries;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Commands;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchRules.Queries;
using MediatR;

namespace Application.Services.Panel.VairableDefinitions
{
    public class UpdateActiveRoutesService : IScoped,IUpdateActiveRoutesService
    {
        private readonly IMediator _mediator;

        public UpdateActiveRoutesService(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// The current user id is passed through unchanged to the update or create command.
        /// </summary>
        public async Task Handle(int providerId, int? currentUserId)
        {

            var providerInfo = await _mediator.Send(new GetProviderInfoForActiveRoutesQuery
            {
                ProviderId = providerId
            });
            // Both the sync flag and the active flag must be set; otherwise no routes are fetched
            // and no rule is touched.
            if(!providerInfo.HasActiveRouteSync || !providerInfo.IsActive)
            {
                return;
            }

            // Each call scans every type in the executing assembly and creates one instance of
            // each candidate through its parameterless constructor. It stops at the first instance
            // whose ProviderType matches, so if several types share a provider type, the first one
            // found wins.
            var type = Assembly.GetExecutingAssembly()
               .GetTypes()
               .Where(t => typeof(IGetProviderActiveRoutes).IsAssignableFrom(t)
                        && typeof(IRequest<List<FlightRouteOriginDestinationDTOModel>>).IsAssignableFrom(t)
                        && !t.IsInterface
                        && !t.IsAbstract)
               .ToList()
               .Select(type => Activator.CreateInstance(type) as IGetProviderActiveRoutes)
               .FirstOrDefault(inst => inst != null && inst.ProviderType == providerInfo.ProviderType);

            // If no request type matches the provider type, the provider is skipped.
            if (type == null)
                return;
            // Must be set before sending, because the request object is the only thing the handler
            // receives.
            type.ProviderInfoForActiveRoutes = providerInfo;

            var data =  await _mediator.Send(type);
     
            // When no routes come back, any existing rule is left as it is rather than emptied.
            if(!data .Any())
            {
                return;
            }


            // The existence check decides between updating the rule that already belongs to this
            // provider and creating a new one.
            var searchRuleInfo = await _mediator.Send(new GetFlightSearchRuleExistenceInfoQuery() {ProviderId = providerId});
            if (searchRuleInfo.IsExist)
            {
                // The update reuses the found rule id and sends the full current route set.
                // IsManualUpdate is false, which marks this as a change the system made.
                var updateResult = await _mediator.Send(new UpdateFlightSearchRulesCommand()
                {
                    CurrentUserId = currentUserId,
                    IsManualUpdate = false,
                    viewModel = new DTOs.Panel.VairableDefinitions.FlightSearchRulesDTOModel()
                    {
                        Id = searchRuleInfo.FlightSearchRuleId.Value,
                        IsReverseRouteIncluded = Enums.Panel.ActiveStatus.Deactive,
                        FlightRuleInclusionTypeId = 1,
                        IsActive = Enums.Panel.ActiveStatus.Active,
                        ProviderIds = new List<string>() { providerId.ToString()},
                        Title = providerInfo.ProviderName + "-Include-Auto",
                        FlightSearchRuleOriginDestinations = data.Select(c => new DTOs.Panel.VairableDefinitions.FlightRuleOriginDestinationsDTOModel()
                        {
                            OriginLocationId = c.Origin,
                            DestinationLocationId = c.Destination,
                        }).ToList(),
                    }
                });
            }
            else
            {
                // The create path sends the same rule content as the update, flagged as added by
                // the system. The title is the provider name plus "-Include-Auto", so a provider
                // named X gets "X-Include-Auto".
                var updateResult = await _mediator.Send(new CreateFlightSearchRulesCommand()
                {
                    CurrentUserId = currentUserId,
                    IsAddedBySystem = true,
                    viewModel = new DTOs.Panel.VairableDefinitions.FlightSearchRulesDTOModel()
                    {
                        IsReverseRouteIncluded = Enums.Panel.ActiveStatus.Deactive,
                        FlightRuleInclusionTypeId = 1,
                        IsActive = Enums.Panel.ActiveStatus.Active,
                        ProviderIds = new List<string>() { providerId.ToString()},
                        Title = providerInfo.ProviderName + "-Include-Auto",
                        FlightSearchRuleOriginDestinations = data.Select(c => new DTOs.Panel.VairableDefinitions.FlightRuleOriginDestinationsDTOModel()
                        {
                            OriginLocationId = c.Origin,
                            DestinationLocationId = c.Destination,
                        }).ToList(),
                    }
                });
            }


        }
    }
}
