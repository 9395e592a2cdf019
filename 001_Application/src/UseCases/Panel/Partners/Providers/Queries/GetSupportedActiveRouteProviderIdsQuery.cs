/*
 * Takes no parameters; its answer is a plain list of provider ids.
 */
using MediatR;
using Domain.Enums;

namespace Application.UseCases.Panel.Partners.Providers.Queries
{
    public class GetSupportedActiveRouteProviderIdsQuery : IRequest<List<int>>
    {
    }
}
