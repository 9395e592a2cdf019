/*
 * Answers a location search by matching the search text against the codes and names of countries,
 * cities and airports, and each of those sources can be skipped with its exclude flag. Every match
 * is projected into a common location DTO whose Id and Code carry a type prefix. The remaining
 * queries are chained with Concat in the order countries, cities, airports. The combined
 * IQueryable is put into the result's Value without being materialized here, so the search runs
 * wherever the caller enumerates it.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Enums.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.VairableDefinitions.Locations.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Locations.Handlers.Queries;

internal class GetLocationsListQueryHandler : IRequestHandler<GetLocationsListQuery, SysResult>
{

    private readonly IRepository<CountriesModel> _countriesRepository;
    private readonly IRepository<CitiesModel> _citiesRepository;
    private readonly IRepository<AirportsModel> _airportsRepository;

    public GetLocationsListQueryHandler(IRepository<CountriesModel> countriesRepository,
                                        IRepository<CitiesModel> citiesRepository,
                                        IRepository<AirportsModel> airportsRepository)
    {
        _countriesRepository = countriesRepository;
        _citiesRepository = citiesRepository;
        _airportsRepository = airportsRepository;
    }

    public async Task<SysResult> Handle(GetLocationsListQuery request, CancellationToken cancellationToken)
    {

        // An airport matches when searchValue is a substring of its code or its name. The prefixes
        // keep ids from the three tables distinct in the merged list: airport 12 with code ABC
        // becomes Id "Airport_12" and Code "Airport_ABC", and its Name is "ABC, " followed by the
        // airport name.
        var airports = request.IsExcludeAirport ? null : _airportsRepository.Where(c => c.Code.Contains(request.searchValue) || c.Name.Contains(request.searchValue))
            .Select(c => new LocationsDTOModel
            {
                Id = "Airport_" + c.Id.ToString(),
                Name = c.Code + ", " + c.Name,
                Code = "Airport_" + c.Code,
                LocationTypeName = LocationType.Airport.ToString()
            });


        var countries = request.IsExcludeCountries ? null : _countriesRepository.Where(c => c.Code.Contains(request.searchValue) || c.Name.Contains(request.searchValue))
            .Select(c => new LocationsDTOModel
            {
                Id = "Country_" + c.Id.ToString(),
                Name = c.Code + ", " + c.Name,
                Code = "Country_" + c.Code,
                LocationTypeName = LocationType.Country.ToString()
            });

        var cities = request.IsExcludeCities ? null : _citiesRepository.Where(c => c.Code.Contains(request.searchValue) || c.Name.Contains(request.searchValue))
            .Select(c => new LocationsDTOModel
            {
                Id = "City_" + c.Id.ToString(),
                Name = c.Code + ", " + c.Name,
                Code = "City_" + c.Code,
                LocationTypeName = LocationType.City.ToString()
            });

        // Starts as null so the first source that is not excluded becomes the base and later ones
        // are appended to it. If all three exclude flags are set, query stays null and Value is
        // returned as null.
        IQueryable<LocationsDTOModel> query = null;

        if (countries != null)
            query = countries;

        if (cities != null)
            query = query == null ? cities : query.Concat(cities);


        if (airports != null)
            query = query == null ? airports : query.Concat(airports);


        // IsSuccess is true in every case, including when Value is null because every source was
        // excluded.
        return new SysResult
        {
            IsSuccess = true,
            Message = Resources.Panel.SharedResources.InformationFetchedSuccessfully,
            Value = query
        };
    }
}
