/*
 * MediatR request carrying the id of the user whose linked client is returned.
 */
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Queries;

# region Query

public class GetClientByUserQuery : IRequest<ClientsModel>
{
    public int UserId { get; set; }
}

# endregion
