/*
 * Removes every temp-request row whose id appears in the command's list, then saves and reports
 * success.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Commands;

public class DeleteTempRequestsCommandHandler : IRequestHandler<DeleteTempRequestsCommand, SysResult>
{
    private readonly IRepository<TempRequestsModel> _tempRequestsRepository;

    public DeleteTempRequestsCommandHandler(IRepository<TempRequestsModel> tempRequestsRepository)
    {
        _tempRequestsRepository = tempRequestsRepository;
    }

    public async Task<SysResult> Handle(DeleteTempRequestsCommand request, CancellationToken cancellationToken)
    {
        // Ids with no matching row simply match nothing, and duplicate ids change nothing; an
        // empty list matches no rows and the handler still reports success.
        _tempRequestsRepository.Delete(c => request.Request.Select(d => d.Id).Contains(c.Id));
        await _tempRequestsRepository.SaveChangesAsync();

        return new SysResult
        {
            IsSuccess = true,
            Message = SharedResources.InformationWasSuccessfullyDeleted
        };
    }
}
