/*
 * Loads the passenger counts and the client and provider currency details of one temp request by
 * Id, shaped as price calculation parameters. The query is built with both currency navigations
 * included so their IsBiggerThanLira flags can be projected, then executed through the repository;
 * a missing record is reported with the DataWasNotFound message.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using Domain.Models.Bookings;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Queries;

public class GetTempRequestPriceDetailCalculateParamsQueryHandler : IRequestHandler<GetTempRequestPriceDetailCalculateParamsQuery, TempRequestCalculatedPriceDetailParamsDTOModel>
{
	private readonly IRepository<TempRequestsModel> _tempRequestsRepository;

	public GetTempRequestPriceDetailCalculateParamsQueryHandler(IRepository<TempRequestsModel> tempRequestsRepository)
	{
		_tempRequestsRepository = tempRequestsRepository;
	}

	public async Task<TempRequestCalculatedPriceDetailParamsDTOModel> Handle(GetTempRequestPriceDetailCalculateParamsQuery inputParams, CancellationToken cancellationToken)
	{
		var queryData = _tempRequestsRepository.Where(c => c.Id == inputParams.TempRequestId,
						c => c.ClientCurrency, c => c.ProviderCurrency).Select(c => new TempRequestCalculatedPriceDetailParamsDTOModel()
						{
							AdultCount = c.AdultCount,
							ChildCount = c.ChildCount,
							InfantCount = c.InfantCount,
							ClientCurrencyId = c.ClientCurrencyId,
							ClientCurrencyIsBiggerThanLira = c.ClientCurrency.IsBiggerThanLira,
							ProviderCurrencyId = c.ProviderCurrencyId,
							ProviderCurrencyIsBiggerThanLira = c.ProviderCurrency.IsBiggerThanLira
						});
		queryData
			.MustNotNull(SharedResources.DataWasNotFound);

		// SingleOrDefault yields null when no row matches, which the next check catches, and
		// throws if more than one row matches.
		var result = (await _tempRequestsRepository
						.ExecuteQuery(queryData))
						.SingleOrDefault();
		result.MustNotNull(SharedResources.DataWasNotFound);

		return result!;
	}
}
