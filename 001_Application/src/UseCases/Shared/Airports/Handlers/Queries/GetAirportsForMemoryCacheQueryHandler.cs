/*
 * Loads every airport, flattened together with its city and that city's country into one DTO, for
 * a memory cache. The projection reaches through the City and City.Country navigations, so the
 * city and country codes, names and ids are built in the same query. The repository's ExecuteQuery
 * then runs that query into a list.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Shared.VairableDefinitions;
using Application.UseCases.Shared.Airports.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Shared.Airports.Handlers.Queries;

internal class GetAirportsForMemoryCacheQueryHandler : IRequestHandler<GetAirportsForMemoryCacheQuery, List<AirportsMemoryCacheDTOModel>>
{
    private readonly IRepository<AirportsModel> _airportRepository;

    public GetAirportsForMemoryCacheQueryHandler(IRepository<AirportsModel> airRepository)
    {
        _airportRepository = airRepository;
    }




    public async Task<List<AirportsMemoryCacheDTOModel>> Handle(GetAirportsForMemoryCacheQuery request, CancellationToken cancellationToken)
    {
        // CountryId and CountryCode are read through the airport's city, so the country recorded
        // for an airport is always the country of its city.
        var query = _airportRepository.SelectAllAsQuerable()
                                  .Select(c => new AirportsMemoryCacheDTOModel
                                  {
                                      CityCode = c.City.Code,
                                      AirportCode = c.Code,
                                      CountryId = c.City.CountryId,
                                      CityId = c.CityId,
                                      AirportId = c.Id,
                                      CountryCode = c.City.Country.Code,
                                      AirportName = c.Name,
                                      CityName = c.City.Name,
                                  });

        return await _airportRepository.ExecuteQuery(query);
    }
}
