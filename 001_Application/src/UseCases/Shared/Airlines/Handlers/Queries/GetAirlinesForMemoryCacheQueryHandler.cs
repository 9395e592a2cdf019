/*
 * Loads every airline as a small DTO holding its id, code, name, IATA and ICAO, for use by a
 * memory cache. The projection is built over the repository's all-rows queryable and then handed
 * to the repository's ExecuteQuery, which runs it and returns the list.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Shared.VairableDefinitions;
using Application.UseCases.Shared.Airlines.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Shared.Airlines.Handlers.Queries;

internal class GetAirlinesForMemoryCacheQueryHandler : IRequestHandler<GetAirlinesForMemoryCacheQuery, List<AirlinesMemoryCacheDTOModel>>
{
    private readonly IRepository<AirlinesModel> _AirlineRepository;

    public GetAirlinesForMemoryCacheQueryHandler(IRepository<AirlinesModel> airRepository)
    {
        _AirlineRepository = airRepository;
    }




    public async Task<List<AirlinesMemoryCacheDTOModel>> Handle(GetAirlinesForMemoryCacheQuery request, CancellationToken cancellationToken)
    {
        // No filter or paging is applied, because the request has no parameters and the whole
        // airline table is wanted.
        var query = _AirlineRepository.SelectAllAsQuerable()
                                      .Select(c => new AirlinesMemoryCacheDTOModel
                                      {
                                          Code = c.Code,
                                          Id = c.Id,
                                          Name = c.Name,
                                          IATA = c.IATA,
                                          ICAO = c.ICAO
                                      });

        return await _AirlineRepository.ExecuteQuery(query);
    }
}
