/*
 * Builds a query that lists temporary booking requests for the panel and wraps it in a successful
 * SysResult. Handle orders every repository row, projects each into a read DTO using the current
 * user's language, calendar type and time zone, and returns the query itself as the value, so rows
 * are read only when a caller enumerates it.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Queries;

public class GetTempRequestsListQueryHandler : IRequestHandler<GetTempRequestsListQuery, SysResult>
{
    /// <summary>
    /// Source of the temporary request rows; this handler only reads from it.
    /// </summary>
    private readonly IRepository<TempRequestsModel> _repository;
    /// <summary>
    /// Supplies the language, calendar type and time zone used inside the projection.
    /// </summary>
    private readonly ICurrentUserContext _currentUserContext;

    public GetTempRequestsListQueryHandler(IRepository<TempRequestsModel> repository, ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    public async Task<SysResult> Handle(GetTempRequestsListQuery request, CancellationToken cancellationToken)
    {
        // Rows come highest Id first. ActionType is Add when RequestId is null and Edit otherwise,
        // so a row with Id 42 and no RequestId shows as Add. A language value of 1 picks Title_FA
        // and any other picks Title_EN. Calendar type 2 passes "/" as the last formatting argument
        // and any other passes "-". Airline, reference, status, route, prices, currencies and
        // passenger count are set to empty or zero here.
        IQueryable<TempRequestsReadDTOModel> finalResult = _repository.SelectAllAsQuerable()
                                                                .OrderByDescending(c => c.Id)
                                                                 .Select(c => new TempRequestsReadDTOModel
                                                                 {
                                                                     Id =c.Id,
                                                                     HashId = c.Id.ToString().EncriptWithDESAlgoritm(false),
                                                                     ActionType = c.RequestId == null ? SharedResources.Add : SharedResources.Edit,
                                                                     ClientName = c.Client.Name,
                                                                     ProviderName = c.Provider.Name,
                                                                     MarketingAirline = string.Empty,
                                                                     TripType = (int)_currentUserContext.GetLanguage() == 1 ? c.TripType.Title_FA : c.TripType.Title_EN,
                                                                     Reference = string.Empty,
                                                                     RequestStatusTypeName = string.Empty,
                                                                     Route = string.Empty,
                                                                     TotalPrice = 0,
                                                                     TotalPriceCurrency = string.Empty,
                                                                     RequestDateTime = c.RegDateTime.ToLocalDateTimeFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone(), false, (int)_currentUserContext.GetCalendarType() == 2 ? "/" : "-"),
                                                                     PassengerCount = 0,
                                                                     NetTotalPriceRef = 0,
                                                                     NetTotalPriceRefCurrency = string.Empty
                                                                 });
                    
        // IsSuccess is always true, because no empty or failing case is checked.
        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = finalResult
        };
    }
}
