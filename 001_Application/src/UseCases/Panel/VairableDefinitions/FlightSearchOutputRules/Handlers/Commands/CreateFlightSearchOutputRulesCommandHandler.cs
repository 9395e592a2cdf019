/*
 * Validates and stores a new flight search output rule, with its airline, provider, client and
 * route child rows, as one new record. Handle checks the route list and the airline list first, so
 * nothing is built or saved when either check fails. It then maps the incoming model onto the
 * entity graph, adds it through the repository and saves it. It returns a success SysResult with
 * no value.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.Utilities.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Commands;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightSearchOutputRules.Handlers.Commands
{
    public class CreateFlightSearchOutputRulesCommandHandler : IRequestHandler<CreateFlightSearchOutputRulesCommand, SysResult>
    {
        private readonly IRepository<FlightSearchOutputRulesModel> _repository;

        public CreateFlightSearchOutputRulesCommandHandler(IRepository<FlightSearchOutputRulesModel> repository)
        {
            _repository = repository;
        }

        public async Task<SysResult> Handle(CreateFlightSearchOutputRulesCommand request, CancellationToken cancellationToken)
        {
            // The route check runs only when at least one route is sent, so a rule with no routes
            // is accepted.
            if (request.viewModel.FlightSearchOutputRuleOriginDestinations != null && request.viewModel.FlightSearchOutputRuleOriginDestinations.Any())
            {
                ValidateNoDuplicateRoutes.Check(request.viewModel.FlightSearchOutputRuleOriginDestinations);
            }


            // Airlines are required, while providers and clients are optional: a null provider or
            // client list leaves that collection null on the new entity.
            if (request.viewModel.AirlineIds == null || !request.viewModel.AirlineIds.Any())
            {
                throw new ValidationErrorException(SharedResources.AtLeastOneAirlineShouldBeSelected);
            }


            // The child collections hang off newItem, so the one AddAsync and save below also
            // write the airline, provider, client and route rows. Each id goes through
            // Convert.ToInt32, so a value it cannot convert fails the request before anything is
            // stored.
            var newItem = new FlightSearchOutputRulesModel
            {
                IsActive = request.viewModel.IsActive.ToBoolean(),
                Title = request.viewModel.Title,
                IsReverseRouteIncluded = request.viewModel.IsReverseRouteIncluded.ToBoolean(),
                FlightRuleInclusionTypeId = request.viewModel.FlightRuleInclusionTypeId,
                FlightSearchOutputRuleAirlines = request.viewModel.AirlineIds?.Select(item => new FlightSearchOutputRuleAirlinesModel()
                {
                    AirlineId = Convert.ToInt32(item)

                }).ToList(),
                FlightSearchOutputRuleProviders = request.viewModel.ProviderIds?.Select(item => new FlightSearchOutputRuleProvidersModel()
                {
                    ProviderId = Convert.ToInt32(item)

                }).ToList(),
                FlightSearchOutputRuleClients = request.viewModel.ClientIds?.Select(item => new FlightSearchOutputRuleClientsModel()
                {
                    ClientId = Convert.ToInt32(item)

                }).ToList(),

                FlightSearchOutputRuleOriginDestinations = request.viewModel.FlightSearchOutputRuleOriginDestinations?.ToProcessedViewModel().Select(c => new FlightSearchOutputRuleOriginDestinationsModel
                {
                    Inx = c.Inx,
                    OriginAirportId = c.OriginAirportId,
                    DestinationAirportId = c.DestinationAirportId,
                    OriginCityId = c.OriginCityId,
                    DestinationCityId = c.DestinationCityId,
                    OriginCountryId = c.OriginCountryId,
                    DestinationCountryId = c.DestinationCountryId,
                }).ToList(),
                FlightTypeId = request.viewModel.FlightTypeId,
                ModUserId = request.CurrentUserId,
                ModDateTime = DateTime.UtcNow,
                RegDateTime = DateTime.UtcNow
            };

            // AddAsync only stages the entity. SaveChangesAsync is what writes it, so removing the
            // second call would leave the rule unsaved.
            await _repository.AddAsync(newItem);
            await _repository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded,
            };
        }
    }
}
