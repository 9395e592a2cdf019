/*
 * Reads the passenger counts and the client and provider currencies of one request, the inputs for
 * a price-detail calculation, and returns them as one DTO. The currencies come from the client's
 * and the provider's own currency settings, not from the currency ids stored on the proposal that
 * the initials handler reads.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Extentions.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries;

public class GetRequestPriceDetailCalculateParamsQueryHandler : IRequestHandler<GetRequestPriceDetailCalculateParamsQuery, TempRequestCalculatedPriceDetailParamsDTOModel>
{
    #region Ctor

    private readonly IRepository<RequestsModel> _requestsRepository;

    public GetRequestPriceDetailCalculateParamsQueryHandler(IRepository<RequestsModel> RequestsRepository)
    {
        _requestsRepository = RequestsRepository;
    }

    #endregion

    public async Task<TempRequestCalculatedPriceDetailParamsDTOModel> Handle(GetRequestPriceDetailCalculateParamsQuery inputParams, CancellationToken cancellationToken)
    {
        var GetQuery = _requestsRepository.Where(c => c.Id == inputParams.RequestId,
                                                    c => c.RequestFlightProposal.Provider.Currency,
                                                    c => c.Client.Currency)
                               .Select(c => new TempRequestCalculatedPriceDetailParamsDTOModel
                               {
                                   AdultCount = c.AdultCount,
                                   ChildCount = c.ChildCount,
                                   InfantCount = c.InfantCount,
                                   ClientCurrencyId = c.Client.CurrencyId,
                                   ClientCurrencyIsBiggerThanLira = c.Client.Currency.IsBiggerThanLira,
                                   ProviderCurrencyId = c.RequestFlightProposal.Provider.CurrencyId,
                                   ProviderCurrencyIsBiggerThanLira = c.RequestFlightProposal.Provider.Currency.IsBiggerThanLira,
                               });
        GetQuery.MustNotNull(SharedResources.DataWasNotFound);

        // Runs the query and takes the single row: the result is null when the id matches nothing,
        // and SingleOrDefault throws if more than one row comes back.
        var res = (await _requestsRepository.ExecuteQuery(GetQuery)).SingleOrDefault();
        // A null result here means no request has this id, and it is reported with the not-found
        // message.
        res.MustNotNull(SharedResources.DataWasNotFound);
        return res;
    }
}
