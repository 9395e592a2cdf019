/*
 * Request for the filtered airport list; the handler reads airportsRequestFilters without a null
 * check, so it must be set.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Airport.Queries
{
    public class GetAirportsListQuery : IRequest<SysResult>
    {

        public AirportsRequestFiltersDTOModel airportsRequestFilters { get; set; }
    }
}
