/*
 * A MediatR request with no parameters whose response is a list of ClientsDTOModel.
 */
using Application.DTOs.Api.Partners;
using MediatR;

namespace Application.UseCases.Api.Identities.Clients.Queries;

public class GetAllClientsListQuery : IRequest<List<ClientsDTOModel>>
{
}
