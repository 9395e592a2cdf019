/*
 * Takes no parameters; asks for the provider list, which comes back in an untyped SysResult.
 */
using MediatR;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Partners.Providers.Queries
{
    public class GetProvidersListQuery : IRequest<SysResult>
    {
    }
}
