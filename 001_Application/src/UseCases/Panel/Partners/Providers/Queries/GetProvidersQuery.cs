/*
 * Asks for a single provider, chosen by Id, returned as a ProvidersDTOModel inside a result.
 */
using MediatR;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Partners.Providers.Queries
{
    public class GetProvidersQuery : IRequest<SysResult<ProvidersDTOModel>>
    {
        public int Id { get; set; }
    }
}
