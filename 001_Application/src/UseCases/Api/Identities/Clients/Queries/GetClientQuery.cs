/*
 * A MediatR request carrying one client id, answered with a single ClientsDTOModel.
 */
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Identities.Clients.Queries;

public class GetClientQuery : IRequest<ClientsDTOModel>
{
    public int ClientId { get; set; }
}
