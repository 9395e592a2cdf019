/*
 * Validates a create-fare-rule request, maps its view model into a new FlightFareRulesModel with
 * provider, client, airline and route child rows, and saves it through the repository. Validation
 * runs first, so a failing check throws before anything is added. The mapping converts string ids
 * to ints and turns date strings into dates using the current user's calendar. The add and the
 * save are awaited in order, and success is reported with a fixed resource message rather than the
 * new entity.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Commands;
using Application.Utilities.Panel;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Handlers.Commands;

/// <summary>
/// Handles CreateFlightFareRulesCommand through MediatR; a validation failure surfaces as a thrown
/// BusinessLogicErrorException rather than as an unsuccessful SysResult.
/// </summary>
public class CreateFlightFareRulesCommandHandler : IRequestHandler<CreateFlightFareRulesCommand, SysResult>
{

    private readonly IRepository<FlightFareRulesModel> _repository;
    private readonly ICurrentUserContext _currentUserContext;
    public CreateFlightFareRulesCommandHandler(IRepository<FlightFareRulesModel> repository, ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(CreateFlightFareRulesCommand request, CancellationToken cancellationToken)
    {
        // Only calculation method 1 caps the passenger values: each of infant, adult and child
        // must be at most 100, so 100 passes and 101 throws. Other methods accept any value at
        // this point.
        if (request.viewModel.FlightFareRuleCalculationMethodId == 1)//درصد
        {
            if (request.viewModel.InfantValue > 100 || request.viewModel.AdultValue > 100 || request.viewModel.ChildValue > 100)
            {
                throw new BusinessLogicErrorException(SharedResources.PassengerPercentageExceedsLimit);
            }
        }

        // Duplicate-route checking runs only when routes were sent; a null or empty list skips it.
        if (request.viewModel.FlightFareRuleOriginDestinations != null && request.viewModel.FlightFareRuleOriginDestinations.Any())
        {
            ValidateNoDuplicateRoutes.Check(request.viewModel.FlightFareRuleOriginDestinations);
        }

        // A null ProviderIds, ClientIds, AirlineIds or route list leaves the matching collection
        // null rather than empty, because of the ?. before Select. A blank date string becomes
        // null; any other is parsed with the user's calendar type and a "/" separator, so the text
        // has to fit that calendar. ModDateTime and RegDateTime each read the clock separately and
        // can differ by a few ticks.
        var result = new FlightFareRulesModel
        {
            IsActive = request.viewModel.IsActive.ToBoolean(),
            Inx = request.viewModel.Inx,
            Title = request.viewModel.Title,
            FlightFareRuleProviders = request.viewModel.ProviderIds?.Select(item => new FlightFareRuleProvidersModel { ProviderId = Convert.ToInt32(item) }).ToList(),
            FlightFareRuleClients = request.viewModel.ClientIds?.Select(item => new FlightFareRuleClientsModel { ClientId = Convert.ToInt32(item) }).ToList(),
            FlightFareRuleAirlines = request.viewModel.AirlineIds?.Select(item => new FlightFareRuleAirlinesModel { AirlineId = Convert.ToInt32(item) }).ToList(),
            FlightFareRuleOriginDestinations = request.viewModel.FlightFareRuleOriginDestinations?.ToProcessedViewModel().Select(c => new FlightFareRuleOriginDestinationsModel
            {
                Inx = c.Inx,
                OriginAirportId = c.OriginAirportId,
                DestinationAirportId = c.DestinationAirportId,
                OriginCityId = c.OriginCityId,
                DestinationCityId = c.DestinationCityId,
                OriginCountryId = c.OriginCountryId,
                DestinationCountryId = c.DestinationCountryId
            }).ToList(),
            AdultValue = request.viewModel.AdultValue,
            CurrencyId = request.viewModel.CurrencyId,
            ChildValue = request.viewModel.ChildValue,
            InfantValue = request.viewModel.InfantValue,
            FlightFareRuleCalculationMethodTypeId = request.viewModel.FlightFareRuleCalculationMethodId,
            FlightFareRuleCalculationTypeId = request.viewModel.FlightFareRuleCalculationTypeId,
            FlightFareRuleTypeId = request.viewModel.FlightFareRuleTypeId,
            RequestDateFrom = !string.IsNullOrWhiteSpace(request.viewModel.RequestDateFrom) ? request.viewModel.RequestDateFrom.ToDate(_currentUserContext.GetCalendarType(),"/") : null,
            RequestDateTo = !string.IsNullOrWhiteSpace(request.viewModel.RequestDateTo) ? request.viewModel.RequestDateTo.ToDate(_currentUserContext.GetCalendarType(), "/") : null,
            FlightDateFrom = !string.IsNullOrWhiteSpace(request.viewModel.FlightDateFrom) ? request.viewModel.FlightDateFrom.ToDate(_currentUserContext.GetCalendarType(), "/") : null,
            FlightDateTo = !string.IsNullOrWhiteSpace(request.viewModel.FlightDateTo) ? request.viewModel.FlightDateTo.ToDate(_currentUserContext.GetCalendarType(), "/") : null,
            ModUserId = request.CurrentUserId,
            ModDateTime = DateTime.UtcNow,
            RegDateTime = DateTime.UtcNow

        };

        // Both calls are awaited in sequence, so the save starts only after the add has completed.
        await _repository.AddAsync(result);
        await _repository.SaveChangesAsync();

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyRecorded
        };
    }
}
