/*
 * MediatR request that takes a user id and is answered with a bool.
 */
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Queries
{
    public class GetUserActiveStatusQuery : IRequest<bool>
    {
        public int UserId { get; set; }
    }
}
