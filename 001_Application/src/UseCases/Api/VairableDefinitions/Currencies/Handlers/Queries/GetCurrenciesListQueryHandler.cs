/*
 * Returns every currency row as a CurrenciesDTOModel holding Id, ExchangeRate and Code, ordered by
 * Id. The query is composed over SelectAllAsQuerable and projected to DTOs, and the repository's
 * ExecuteQuery then runs it and returns the list.
 */
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.VairableDefinitions;
using Application.UseCases.Api.VairableDefinitions.Currencies.Queries;
using Domain.Models.VairableDefinitions;
using Application.Contracts.Persistence.Shared;
using MediatR;
using Microsoft.Extensions.Options;
using Application.Objects.Shared;

namespace Application.UseCases.Api.VairableDefinitions.Currencies.Handlers.Queries;

internal class GetCurrenciesListQueryHandler : IRequestHandler<GetCurrenciesListQuery, List<CurrenciesDTOModel>>
{
    private readonly IRepository<CurrenciesModel> _currencyRepository;
    private readonly IOptions<AppConfig> _appConfig;

    public GetCurrenciesListQueryHandler(IRepository<CurrenciesModel> currencyRepository, IOptions<AppConfig> appConfig)
    {
        _currencyRepository = currencyRepository;
        _appConfig = appConfig;
    }

    public async Task<List<CurrenciesDTOModel>> Handle(GetCurrenciesListQuery request, CancellationToken cancellationToken)
    {

        // Ordering by Id gives callers the same sequence on each call, and the DTO projection is
        // part of the composed query, so no entity objects are returned.
        var sql = _currencyRepository.SelectAllAsQuerable().OrderBy(c => c.Id)
            .Select(c => new CurrenciesDTOModel
            {
                Id = c.Id,
                ExchangeRate = c.ExchangeRate,
                Code = c.Code
            });

        return await _currencyRepository.ExecuteQuery(sql);
    }
}
