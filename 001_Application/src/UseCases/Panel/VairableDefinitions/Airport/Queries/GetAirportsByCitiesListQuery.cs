/*
 * Request for the airports in the listed cities; FindBy decides whether CityCodesOrIds holds city
 * codes or integer ids written as strings.
 */
using Application.DTOs.Panel.VairableDefinitions;
using MediatR;
using System.Collections.Generic;

namespace Application.UseCases.Panel.VairableDefinitions.Airport.Queries
{
    public class GetAirportsByCitiesListQuery : IRequest<List<AirportsDTOModel>>
    {
        public List<string> CityCodesOrIds { get; set; }
        public GetAirportsByCitiesFindBy FindBy { get; set; }
    }
}
