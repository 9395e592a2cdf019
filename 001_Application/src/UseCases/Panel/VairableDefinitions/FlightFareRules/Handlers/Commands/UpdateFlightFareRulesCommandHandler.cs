/*
 * Replaces a flight fare rule's settings and all of its linked providers, clients, airlines and
 * routes with the values in the command. Input checks run first, outside any transaction:
 * percentage limits when the calculation method id is 1, and duplicate routes when routes are
 * given. Then, in one ReadCommitted ExecuteAsync call, it loads the rule by Id and deletes its
 * stored link rows table by table. It rebuilds the links and scalar fields from the DTO, parses
 * the optional dates with the current user's calendar type, stamps the modifier and saves.
 */
using System.Data;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Commands;
using Application.Utilities.Panel;
using Domain.Models.VairableDefinitions;
using MediatR;
using SharedResources = Application.Resources.Panel.SharedResources;

namespace Application.UseCases.Panel.VairableDefinitions.FlightFareRules.Handlers.Commands;

public class UpdateFlightFareRulesCommandHandler : IRequestHandler<UpdateFlightFareRulesCommand, SysResult>
{
    private readonly IRepository<FlightFareRulesModel> _repository;
    private readonly IRepository<FlightFareRuleProvidersModel> _flightFareRuleProvidersRepository;
    private readonly IRepository<FlightFareRuleClientsModel> _flightFareRuleClientsRepository;
    private readonly IRepository<FlightFareRuleAirlinesModel> _flightFareRuleAirlinesRepository;
    private readonly IRepository<FlightFareRuleOriginDestinationsModel> _flightFareRuleOriginDestinationsRepository;
    private readonly ITransactionHandler _transactionHandler;
    /// <summary>
    /// Used only to get the calendar type that date strings are parsed with; the modifying user's
    /// id comes from the command instead.
    /// </summary>
    private readonly ICurrentUserContext _currentUserContext;


    public UpdateFlightFareRulesCommandHandler(IRepository<FlightFareRulesModel> repository,
        IRepository<FlightFareRuleProvidersModel> flightFareRuleProvidersRepository,
        IRepository<FlightFareRuleClientsModel> flightFareRuleClientsRepository,
        IRepository<FlightFareRuleAirlinesModel> flightFareRuleAirlinesRepository,
        IRepository<FlightFareRuleOriginDestinationsModel> flightFareRuleOriginDestinationsRepository,
        ITransactionHandler transactionHandler,
        ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _flightFareRuleProvidersRepository = flightFareRuleProvidersRepository;
        _flightFareRuleClientsRepository = flightFareRuleClientsRepository;
        _flightFareRuleAirlinesRepository = flightFareRuleAirlinesRepository;
        _flightFareRuleOriginDestinationsRepository = flightFareRuleOriginDestinationsRepository;
        _transactionHandler = transactionHandler;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(UpdateFlightFareRulesCommand request,
        CancellationToken cancellationToken)
    {
        // اگر روش اعمال درصد باشد
        if (request.viewModel.FlightFareRuleCalculationMethodId == 1)
        {
            // Only a value above 100 fails. With method id 1, an AdultValue of 120 throws while
            // 100 passes; the same 120 under any other method id is not checked here.
            if (request.viewModel.InfantValue > 100 ||
                request.viewModel.AdultValue > 100 ||
                request.viewModel.ChildValue > 100)
            {
                throw new BusinessLogicErrorException(SharedResources.PassengerPercentageExceedsLimit);
            }
        }
        
        // اعتبارسنجی مسیرهای تکراری
        if (request.viewModel.FlightFareRuleOriginDestinations != null && request.viewModel.FlightFareRuleOriginDestinations.Any())
        {
            // Runs before the transaction opens, so anything it raises leaves the stored rule
            // untouched. A null or empty route list skips this check.
            ValidateNoDuplicateRoutes.Check(request.viewModel.FlightFareRuleOriginDestinations);
        }

        await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted, async () =>
        {
            // The Id comes from the DTO, not from a separate command field. A missing row throws
            // before any link rows are deleted.
            var data = await _repository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id);

            if (data == null)
            {
                throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
            }

            // حذف تمام رکوردهای مرتبط قبل از اصلاح
            _flightFareRuleProvidersRepository.Delete(c => c.FlightFareRuleId == data.Id);
            // Each link table is cleared and saved separately before the collections are
            // reassigned below. This way the new lists replace the rule's old links instead of
            // adding to them.
            await _flightFareRuleProvidersRepository.SaveChangesAsync();

            _flightFareRuleClientsRepository.Delete(c => c.FlightFareRuleId == data.Id);
            await _flightFareRuleClientsRepository.SaveChangesAsync();

            _flightFareRuleAirlinesRepository.Delete(c => c.FlightFareRuleId == data.Id);
            await _flightFareRuleAirlinesRepository.SaveChangesAsync();

            _flightFareRuleOriginDestinationsRepository.Delete(c => c.FlightFareRuleId == data.Id);
            await _flightFareRuleOriginDestinationsRepository.SaveChangesAsync();

            // اصلاح رکورد اصلی
            data.CurrencyId = request.viewModel.CurrencyId;
            data.IsActive = request.viewModel.IsActive.ToBoolean();
            data.Inx = request.viewModel.Inx;
            data.Title = request.viewModel.Title;
            
            // اصلاح روابط جدید
            data.FlightFareRuleProviders = request.viewModel.ProviderIds?
                .Select(item => new FlightFareRuleProvidersModel
                {
                    ProviderId = Convert.ToInt32(item)
                })
                .ToList();

            // Clients and airlines below follow the same pattern as providers: a null list yields
            // null, and each id goes through Convert.ToInt32.
            data.FlightFareRuleClients = request.viewModel.ClientIds?
                .Select(item => new FlightFareRuleClientsModel
                {
                    ClientId = Convert.ToInt32(item)
                })
                .ToList();

            data.FlightFareRuleAirlines = request.viewModel.AirlineIds?
                .Select(item => new FlightFareRuleAirlinesModel
                {
                    AirlineId = Convert.ToInt32(item)
                })
                .ToList();

            // Routes are first passed through ToProcessedViewModel, and only its output is mapped.
            // Each mapped route carries Inx plus the airport, city and country ids for both ends.
            data.FlightFareRuleOriginDestinations =
                request.viewModel.FlightFareRuleOriginDestinations?.ToProcessedViewModel()
                    .Select(c => new FlightFareRuleOriginDestinationsModel
                    {
                        Inx = c.Inx,
                        OriginAirportId = c.OriginAirportId,
                        DestinationAirportId = c.DestinationAirportId,
                        
                        // تنظیم فیلدهای جدید
                        OriginCityId = c.OriginCityId,
                        DestinationCityId = c.DestinationCityId,
                        OriginCountryId = c.OriginCountryId,
                        DestinationCountryId = c.DestinationCountryId
                    })
                    .ToList();

            // بازنشانی سایر اطلاعات رکورد اصلی
            data.AdultValue = request.viewModel.AdultValue;
            data.ChildValue = request.viewModel.ChildValue;
            data.InfantValue = request.viewModel.InfantValue;
            data.FlightFareRuleCalculationMethodTypeId = request.viewModel.FlightFareRuleCalculationMethodId;
            data.FlightFareRuleCalculationTypeId = request.viewModel.FlightFareRuleCalculationTypeId;
            data.FlightFareRuleTypeId = request.viewModel.FlightFareRuleTypeId;
            // A null, empty or whitespace-only string such as "  " stores null. Any other text is
            // parsed by ToDate, using the calendar type read from the current user context on each
            // call.
            data.RequestDateFrom =string.IsNullOrWhiteSpace(request.viewModel.RequestDateFrom)
                ? null : request.viewModel.RequestDateFrom.ToDate(_currentUserContext.GetCalendarType());
            data.RequestDateTo = string.IsNullOrWhiteSpace(request.viewModel.RequestDateTo)
                ? null : request.viewModel.RequestDateTo.ToDate(_currentUserContext.GetCalendarType());
            data.FlightDateFrom = string.IsNullOrWhiteSpace(request.viewModel.FlightDateFrom)
                ? null : request.viewModel.FlightDateFrom.ToDate(_currentUserContext.GetCalendarType());
            data.FlightDateTo = string.IsNullOrWhiteSpace(request.viewModel.FlightDateTo)
                ? null : request.viewModel.FlightDateTo.ToDate(_currentUserContext.GetCalendarType());

            data.ModUserId = request.CurrentUserId;
            // UtcNow is used, so the modification time is stored in UTC rather than the server's
            // local time.
            data.ModDateTime = DateTime.UtcNow;

            // This single Update and save persist the scalar fields and the rebuilt link
            // collections together, after the earlier per-table saves of the deletions.
            _repository.Update(data);
            await _repository.SaveChangesAsync();
        });

        // A rejected percentage or a missing rule is signalled by throwing
        // BusinessLogicErrorException, not by a failed result; this success result is the only one
        // the handler builds.
        return new()
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyEdited
        };
    }
}
