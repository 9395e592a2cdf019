/*
 * Deletes one booking request and its rows in six dependent tables, but only after the request
 * passes an eligibility filter. Handle loads the request and keeps its client credit id. It then
 * removes rows level by level, from the leaves of the tree up to the request itself: passenger
 * coupons, passengers, baggages, proposal group details, proposal groups, the flight proposal and
 * finally the request. Each level is saved through its own repository before the next level is
 * removed, and the caller receives the saved client credit id in the result.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands
{
    public class DeleteManualRequestsCommandHandler : IRequestHandler<
            DeleteManualRequestsCommand, SysResult<int?>>
    {
        /// <summary>
        /// Seven repositories, one per table level, are injected so Handle can delete from the
        /// deepest dependents up to the request row.
        /// </summary>
        private readonly IRepository<RequestPassengerCouponsModel> _requestPassengerCouponsRepository;
        private readonly IRepository<RequestPassengersModel> _requestPassengersRepository;
        private readonly IRepository<RequestFlightProposalGroupDetailBaggagesModel>
            _requestFlightProposalGroupDetailBaggagesRepository;
        private readonly IRepository<RequestFlightProposalGroupDetailsModel> _requestFlightProposalGroupDetailsRepository;
        private readonly IRepository<RequestFlightProposalGroupsModel> _requestFlightProposalGroupsRepository;
        private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository;
        private readonly IRepository<RequestsModel> _requestsRepository;

        public DeleteManualRequestsCommandHandler(IRepository<RequestPassengerCouponsModel> requestPassengerCouponsRepository,
                                          IRepository<RequestPassengersModel> requestPassengersRepository,
                                          IRepository<RequestFlightProposalGroupDetailBaggagesModel>
                                          requestFlightProposalGroupDetailBaggagesRepository,
                                          IRepository<RequestFlightProposalGroupDetailsModel> requestFlightProposalGroupDetailsRepository,
                                          IRepository<RequestFlightProposalGroupsModel> requestFlightProposalGroupsRepository,
                                          IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository,
                                          IRepository<RequestsModel> requestsRepository)
        {
            _requestPassengerCouponsRepository = requestPassengerCouponsRepository;
            _requestPassengersRepository = requestPassengersRepository;
            _requestFlightProposalGroupDetailBaggagesRepository =
            requestFlightProposalGroupDetailBaggagesRepository;
            _requestFlightProposalGroupDetailsRepository = requestFlightProposalGroupDetailsRepository;
            _requestFlightProposalGroupsRepository = requestFlightProposalGroupsRepository;
            _requestFlightProposalsRepository = requestFlightProposalsRepository;
            _requestsRepository = requestsRepository;
        }

        public async Task<SysResult<int?>> Handle(
            DeleteManualRequestsCommand inputParams, CancellationToken cancellationToken)
        {
            // Only a request with this id, a creation method type id of 2, Issued status and an
            // extra services amount of zero qualifies. Any other request, or an unknown id, leaves
            // request null, and the not-found check below runs before anything is deleted.
            var request = await _requestsRepository.SingleOrDefaultAsync(c =>
                c.Id == inputParams.RequestId &&
                c.RequestCreationMethodTypeId == 2 &&
                c.RequestStatusTypeId == (int)RequestStatusTypes.Issued &&
                c.RequestFlightProposal.ExtraServicesAmount == 0);
            request.MustNotNull(SharedResources.DataWasNotFound);
            // Read before the request row is deleted so it can still be returned; it may be null.
            int? ClientCreditId = request.ClientCreditId;

            // Coupons are matched through their passenger's RequestId, so they are removed before
            // passengers, while that link still exists.
            _requestPassengerCouponsRepository.Delete(c => c.RequestPassenger.RequestId == inputParams.RequestId);

            await _requestPassengerCouponsRepository.SaveChangesAsync();
            
            _requestPassengersRepository.Delete(c => c.RequestId == inputParams.RequestId);
  
            await _requestPassengersRepository.SaveChangesAsync();
    
            // Baggages reach the request through the detail, group and proposal, so they are
            // removed before any of those three levels.
            _requestFlightProposalGroupDetailBaggagesRepository.Delete(c =>
                c.RequestFlightProposalGroupDetail.RequestFlightProposalGroup.RequestFlightProposal.
                RequestId ==
                inputParams.RequestId);
            
            await _requestFlightProposalGroupDetailBaggagesRepository.SaveChangesAsync();
            
            _requestFlightProposalGroupDetailsRepository.Delete(c =>
                c.RequestFlightProposalGroup.RequestFlightProposal.RequestId == inputParams.RequestId);
            
            await _requestFlightProposalGroupDetailsRepository.SaveChangesAsync();

            _requestFlightProposalGroupsRepository.Delete(c =>
                c.RequestFlightProposal.RequestId == inputParams.RequestId);
         
            await _requestFlightProposalGroupsRepository.SaveChangesAsync();

            _requestFlightProposalsRepository.Delete(c => c.RequestId == inputParams.RequestId);
 
            await _requestFlightProposalsRepository.SaveChangesAsync();
   
            // Removed last, once the earlier steps have removed the dependent rows that point to
            // it.
            _requestsRepository.Delete(c => c.Id == inputParams.RequestId);
     
            await _requestsRepository.SaveChangesAsync();

            // Value carries the client credit id captured above, for example 42 if the request
            // held credit 42, or null when none was set.
            return new SysResult<int?>
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted,
                Value = ClientCreditId
            };
        }
    }
}
