/*
 * Request for the airline list; it carries the caller's filter model and is answered with a
 * non-generic SysResult.
 */
using Application.DTOs.Panel.VairableDefinitions;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.VairableDefinitions.Airlines.Queries
{
    public class GetAirlinesListQuery : IRequest<SysResult>
    {
        public AirlinesRequestFiltersDTOModel airlinesRequestFilters { get; set; }
    }
}
