/*
 * Decides whether a temporary booking request should be added or updated as a request, and refuses
 * to answer until all four of its sections are marked changed. The query carries only the temp
 * request id. The handler loads that record through the repository and fails if it is missing. It
 * then checks the general, itinerary, price and passenger flags in that order, and chooses the
 * action from RequestId.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Panel;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Queries
{
    public class GetRequestCrudActionTypeQuery : IRequest<CrudActionType>
    {
        public int TempRequestId { get; set; }
    }
}

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries
{
    public class GetRequestCrudActionTypeQueryHandler : IRequestHandler<GetRequestCrudActionTypeQuery, CrudActionType>
    {
        private readonly IRepository<TempRequestsModel> _repository;

        public GetRequestCrudActionTypeQueryHandler(IRepository<TempRequestsModel> repository)
        {
            _repository = repository;
        }

        public async Task<CrudActionType> Handle(GetRequestCrudActionTypeQuery request, CancellationToken cancellationToken)
        {
            var tempRequest = await _repository.SingleOrDefaultAsync(c => c.Id == request.TempRequestId);

            tempRequest.MustNotNull(SharedResources.DataWasNotFound);

            // Checks stop at the first section not yet changed, so when several are incomplete the
            // user sees only the earliest one's message.
            if (!tempRequest.GeneralInformation_IsChanged)
            {
                throw new BusinessLogicErrorException(SharedResources.CompleteGeneralInformation);
            }

            if (!tempRequest.ItineraryInfo_IsChanged)
            {
                throw new BusinessLogicErrorException(SharedResources.CompleteItineraryInformation);
            }

            if (!tempRequest.PriceDetails_IsChanged)
            {
                throw new BusinessLogicErrorException(SharedResources.CompletePriceDetails);
            }

            if (!tempRequest.PassengerInfo_IsChanged)
            {
                throw new BusinessLogicErrorException(SharedResources.CompletePassengerInformation);
            }



            // A temp request with no RequestId gives Add, and any RequestId value gives Update.
            return tempRequest.RequestId == null ? CrudActionType.Add : CrudActionType.Update;
        }
    }
}
