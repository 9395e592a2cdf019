/*
 * Exports the filtered request list to Excel. It builds the list query through the mediator with
 * the current user's id, group and filters, runs it through the repository, picks the columns by
 * user group, and hands the rows, columns and the user's language direction to the Excel
 * converter. Client users get a shorter column set with no client, provider or net price fields.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings.RequestsService;
using Application.Contracts.Common;
using Application.Contracts.Infrastructure.Shared;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Panel.Bookings.Requests;

public class RequestsExportExcelService : IScoped, IRequestsExportExcelService
{
    #region [- Fileds -]
    private readonly IMediator _mediator;
    private readonly IConvertDTOModelToExcel _convertDTOModelToExcel;
    /// <summary>
    /// Used only to execute the query object built by the mediator.
    /// </summary>
    private IRepository<RequestsModel> _repositoryFlightOrders;
    private readonly ICurrentUserContext _currentUserContext;
    #endregion

    #region [- Constructor(s) -]
    public RequestsExportExcelService(IMediator mediator,
                                      IConvertDTOModelToExcel convertDTOModelToExcel,
                                      IRepository<RequestsModel> repositoryFlightOrders,
                                      ICurrentUserContext currentUserContext)
    {
        _mediator = mediator;
        _convertDTOModelToExcel = convertDTOModelToExcel;
        _repositoryFlightOrders = repositoryFlightOrders;
        _currentUserContext = currentUserContext;
    }
    #endregion

    #region [- Method -]
    public async Task<SysResult<ExcelExportResultDTOModel>> Handle(RequestFilterDTOModel request)
    {
        var _dir = _currentUserContext.GetLanguageDirection();

        // Each entry pairs a property name of the exported rows with the column header text from
        // SharedResources. The list is replaced in both branches below.
        List<(string, string)> _fieldsToShow = new();

        // The query is built with the caller's id and group alongside the filters. Its Value holds
        // a query rather than loaded rows, and the explicit cast below throws InvalidCastException
        // if it is not an IQueryable<RequestsDTOModel>.
        var requestsListquery = await _mediator.Send(new GetRequestsListQuery
        {
            userId = _currentUserContext.GetUserId(),
            userGroup = _currentUserContext.GetUserGroup(),
            filters = request
        });

        var data = await _repositoryFlightOrders.ExecuteQuery((IQueryable<RequestsDTOModel>)requestsListquery.Value);

        // Client users see ten columns. Every other group sees fourteen, which adds ClientName,
        // ProviderName and the net total price with its currency.
        if (_currentUserContext.GetUserGroup() == UserGroup.ClientUser)
        {
            _fieldsToShow = new()
            {
                ("RequestId", SharedResources.RequestID),
                ("RequestDateTime", SharedResources.RequestDate),
                ("TripType", SharedResources.TripType),
                ("Route", SharedResources.Route),
                ("MarketingAirline", SharedResources.Airline),
                ("PassengerCount", SharedResources.PassengerCount),
                ("FinalAmount", SharedResources.FinalAmount),
                ("FinalAmountCurrency", SharedResources.CurrencyType),
                ("Reference", SharedResources.Reference),
                ("RequestStatusTypeName", SharedResources.Status)
            };
        }
        else
        {
            // Both currency columns use the CurrencyType header, so the sheet has two columns with
            // the same title, one after NetTotalPriceRef and one after FinalAmount.
            _fieldsToShow = new()
            {
                ("RequestId", SharedResources.RequestID),
                ("ClientName", SharedResources.Client),
                ("ProviderName", SharedResources.Provider),
                ("RequestDateTime", SharedResources.RequestDate),
                ("TripType", SharedResources.TripType),
                ("Route", SharedResources.Route),
                ("MarketingAirline", SharedResources.Airline),
                ("PassengerCount", SharedResources.PassengerCount),
                ("NetTotalPriceRef", SharedResources.NetTotalPrice),
                ("NetTotalPriceRefCurrency", SharedResources.CurrencyType),
                ("FinalAmount", SharedResources.FinalAmount),
                ("FinalAmountCurrency", SharedResources.CurrencyType),
                ("Reference", SharedResources.Reference),
                ("RequestStatusTypeName", SharedResources.Status)
            };
        }

        // The converter receives the language direction along with the rows and the chosen
        // columns, and its result is returned as the value.
        var result = _convertDTOModelToExcel.GenerateExcel(_dir, data, _fieldsToShow);

        return new SysResult<ExcelExportResultDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
    #endregion
}
