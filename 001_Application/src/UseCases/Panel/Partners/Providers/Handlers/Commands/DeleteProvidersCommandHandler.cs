/*
 * Deletes every provider whose id appears in the request's list, then saves.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Providers.Commands;
using Domain.Models.Partners;
using MediatR;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Application.UseCases.Panel.Partners.Providers.Handlers.Commands
{
    public class DeleteProvidersCommandHandler : IRequestHandler<DeleteProvidersCommand, SysResult>
    {
        private readonly IRepository<ProvidersModel> _repository;

        public DeleteProvidersCommandHandler(IRepository<ProvidersModel> repository)
        {
            _repository = repository;
        }

        public async Task<SysResult> Handle(DeleteProvidersCommand request, CancellationToken cancellationToken)
        {
            // The predicate matches rows whose id is in the submitted list. Ids with no matching
            // row are skipped, and no not-found error is raised. Repeated ids match the same row
            // only once, and an empty list matches nothing.
            _repository.Delete(c => request.Request.Select(d => d.Id).Contains(c.Id));
            await _repository.SaveChangesAsync();

            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted
            };
        }
    }
}
