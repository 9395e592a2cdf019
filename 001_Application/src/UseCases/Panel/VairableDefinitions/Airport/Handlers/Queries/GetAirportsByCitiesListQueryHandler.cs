/*
 * Returns the airports that belong to a set of cities, matched either by numeric city id or by
 * city code as the request's FindBy value decides. A missing or empty list returns an empty result
 * before the repository is queried. Otherwise the filtered query is projected into airport DTOs
 * and run through the repository's ExecuteQuery.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.VairableDefinitions;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using Domain.Models.VairableDefinitions;
using MediatR;
using System.Collections.Generic;
using System.Linq;

namespace Application.UseCases.Panel.VairableDefinitions.Airport.Handlers.Queries
{
    public class GetAirportsByCitiesListQueryHandler : IRequestHandler<GetAirportsByCitiesListQuery, List<AirportsDTOModel>>
    {
        private readonly IRepository<AirportsModel> _repository;

        public GetAirportsByCitiesListQueryHandler(IRepository<AirportsModel> repository)
        {
            _repository = repository;
        }

        public async Task<List<AirportsDTOModel>> Handle(GetAirportsByCitiesListQuery request, CancellationToken cancellationToken)
        {
            // A null list is replaced on the request itself, so the Any check below cannot throw.
            request.CityCodesOrIds = request.CityCodesOrIds ?? new();
            if (!request.CityCodesOrIds.Any()) return new List<AirportsDTOModel>();

            var query = _repository.SelectAllAsQuerable();

            // Any FindBy value other than Id falls through to matching on city codes.
            if (request.FindBy == GetAirportsByCitiesFindBy.Id)
                query = query.Where(c => request.CityCodesOrIds.Select(c => Convert.ToInt32(c)).Contains(c.CityId));
            else
                query = query.Where(c => request.CityCodesOrIds.Contains(c.City.Code));

            // Id and ID both receive the airport key, and City and Country come from the city and
            // its country names.
            var resultValue = _repository.ExecuteQuery<AirportsDTOModel>(
                query.Select(c => new AirportsDTOModel
                {
                    Code = c.Code,
                    Id = c.Id,
                    Name = c.Name,
                    City = c.City.Name,
                    Country = c.City.Country.Name,
                    ID = c.Id
                }));

            return await resultValue;
        }
    }

}
