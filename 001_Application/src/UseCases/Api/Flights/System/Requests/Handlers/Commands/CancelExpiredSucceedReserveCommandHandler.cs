/*
 * Marks reserved booking requests whose time limit has passed as expired, as a MediatR command
 * with no result. Handle fetches every request in Reserved status whose TimeLimit is at or before
 * the current UTC time, switches each to ReservationExpired and commits all of them in one save.
 */
using Application.Contracts.Persistence.Shared;
using Application.UseCases.Api.Flights.System.Requests.Commands;
using MediatR;
using Application.Exceptions.Api;
using ReservationRequestsModel = Domain.Models.Bookings.RequestsModel;

namespace Application.UseCases.Api.Flights.System.Requests.Handlers.Commands;

/// <summary>
/// Updateا داده های مربوط به در خواست های رزرو
/// </summary>
class CancelExpiredSucceedReserveCommandHandler : IRequestHandler<CancelExpiredSucceedReserveCommand, Unit>
{
    private readonly IRepository<ReservationRequestsModel> _requestsRepository;



    public CancelExpiredSucceedReserveCommandHandler(IRepository<ReservationRequestsModel> requestsRepository)
    {
        _requestsRepository = requestsRepository;
    }

    public async Task<Unit> Handle(CancelExpiredSucceedReserveCommand request, CancellationToken cancellationToken)
    {
        // Rows whose TimeLimit is null fail the comparison and are not picked up, and the limit is
        // compared against UTC now.
        var list = await _requestsRepository.GetWhereAsync(c => c.RequestStatusTypeId == (int)Enums.Shared.RequestStatusTypes.Reserved &&
            DateTime.UtcNow >= c.TimeLimit);

        // When nothing has expired, no save is issued.
        if (list != null && list.Any())
        {
            foreach (var item in list)
            {
                item.RequestStatusTypeId = (int)Enums.Shared.RequestStatusTypes.ReservationExpired;
                _requestsRepository.Update(item);
            }

            await _requestsRepository.SaveChangesAsync();
        }

        return Unit.Value;
    }
}
