using Application.DTOs.Panel.VairableDefinitions;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.VairableDefinitions.Airport.Queries
{
    /// <summary>
    /// Chooses whether CityCodesOrIds holds numeric city ids or city codes.
    /// </summary>
    public enum GetAirportsByCitiesFindBy
    {
        Id,
        Code
    }
    /// <summary>
    /// Looks up airports belonging to any of the given cities.
    /// </summary>
    public class GetAirportsByCitiesListQuery : IRequest<List<AirportsDTOModel>>
    {
        public List<string> CityCodesOrIds { get; set; }
        public GetAirportsByCitiesFindBy FindBy { get; set; }
    }
}
