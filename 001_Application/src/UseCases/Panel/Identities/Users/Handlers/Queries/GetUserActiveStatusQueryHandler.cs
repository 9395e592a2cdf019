/*
 * Reads only the IsActive flag of one user. A query filtered by id and projected to that single
 * column is built on the repository, run through ExecuteQuery, and its first value is returned.
 */
using MediatR;
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Panel.Identities.Users.Queries;
using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;

namespace Application.UseCases.Panel.Identities.Users.Handlers.Queries
{
    /// <summary>
    /// Best performance for getting user active status
    /// </summary>
    public class GetUserActiveStatusQueryHandler : IRequestHandler<GetUserActiveStatusQuery, bool>
    {
        private readonly IRepository<UsersModel> _repository;

        public GetUserActiveStatusQueryHandler(IRepository<UsersModel> repository)
        {
            _repository = repository;
        }

        public async Task<bool> Handle(GetUserActiveStatusQuery request, CancellationToken cancellationToken)
        {
            var getActiveStatusQuery = _repository
                 .Where(c => c.Id == request.UserId)
                 .Select(c => c.IsActive);

            // First takes the one value the id filter leaves, and an unknown id leaves no value to
            // take.
            return (await _repository.ExecuteQuery(getActiveStatusQuery)).First();
        }
    }
}
