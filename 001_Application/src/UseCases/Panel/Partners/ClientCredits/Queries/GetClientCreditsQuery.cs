/*
 * MediatR request for one client credit record by Id, answered with a SysResult typed to its DTO.
 */
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Queries;

public class GetClientCreditsQuery : IRequest<SysResult<ClientCreditsDTOModel>>
{
    public int Id { get; set; }
}
