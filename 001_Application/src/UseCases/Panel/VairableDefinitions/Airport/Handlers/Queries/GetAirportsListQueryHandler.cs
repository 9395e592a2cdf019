/*
 * Builds a filtered, ordered airport query from the request's filter model, which must be set
 * because it is read without a null check. A status filter, a free-text search and a location
 * filter are each added only when supplied, and the rows are projected into display DTOs. The
 * query is put into the result's Value without being executed here, so it runs only when the
 * reader of Value enumerates it.
 */
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Airport.Handlers.Queries
{
    internal class GetAirportsListQueryHandler : IRequestHandler<GetAirportsListQuery, SysResult>
    {
        private readonly IRepository<AirportsModel> _airportsRepository;

        public GetAirportsListQueryHandler(IRepository<AirportsModel> airportsRepository)
        {
            _airportsRepository = airportsRepository;
        }

        public async Task<SysResult> Handle(GetAirportsListQuery request, CancellationToken cancellationToken)
        {
            var query = _airportsRepository.SelectAllAsQuerable();

            // Status -1 skips the filter; any other value goes through Convert.ToBoolean, so 0
            // keeps inactive airports and any non-zero value, such as 1, keeps active ones.
            if (request.airportsRequestFilters.Status != -1)  //1:aktif, 0:passive, -1:hepsi
            {
                query = query.Where(c =>
                              c.IsActive == Convert.ToBoolean(request.airportsRequestFilters.Status));
            }

            // Whitespace-only text is ignored; otherwise a row matches when the text occurs in
            // either its code or its name.
            if (!string.IsNullOrWhiteSpace(request.airportsRequestFilters.SearchValue))
            {
                query = query.Where(c =>
                              c.Code.Contains(request.airportsRequestFilters.SearchValue) ||
                              c.Name.Contains(request.airportsRequestFilters.SearchValue));
            }

            if (request.airportsRequestFilters.Locations != null && request.airportsRequestFilters.Locations.Any())
            {
                // Only the first standardized location is used, and any further locations are
                // ignored.
                var location = request.airportsRequestFilters.Locations.ToStandardLocationIds()[0];

                // A City location filters on the airport's own city id; every other location type
                // is treated as a country id and matched through the city's CountryId.
                if (location.LocationType == Enums.Panel.LocationType.City)
                {
                    query = query.Where(c => c.CityId == location.Id);
                }
                else
                {
                    query = query.Where(c => c.City.CountryId == location.Id);
                }
            }

            // Ordering by Id gives a fixed row order; Id and ID carry the same key, and IsActive
            // is turned into the localized active or deactive label.
            var resultValue = query
                .OrderBy(c => c.Id)
                .Select(c => new DTOs.Panel.VairableDefinitions.AirportsDTOModel
                {
                    Id = c.Id,
                    ID = c.Id,
                    City = c.City.Name,
                    IsActiveName = c.IsActive ? SharedResources.Active : SharedResources.Deactive,
                    Code = c.Code,
                    Name = c.Name,
                    Country = c.City.Country.Name,
                });

            return new SysResult { IsSuccess = true, Message = SharedResources.InformationFetchedSuccessfully, Value = resultValue };
        }
    }
}
