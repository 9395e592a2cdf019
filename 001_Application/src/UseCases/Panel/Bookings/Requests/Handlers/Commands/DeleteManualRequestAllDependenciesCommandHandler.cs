/*
 * Removes the rows hanging off one request, from passenger coupons down to flight proposals,
 * working from the most nested children up to their parents. Each table goes through its own
 * repository and is saved before the next delete starts. The request row itself is left in place,
 * and the handler reports success even when no row matched.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Domain.Models.Bookings;
using MediatR;
namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands
{
    public class DeleteManualRequestAllDependenciesCommandHandler : IRequestHandler<DeleteManualRequestAllDependenciesCommand, SysResult>
    {
        /// <summary>
        /// Six repositories, one per dependent table, listed in the order Handle deletes from them.
        /// </summary>
        private readonly IRepository<RequestPassengerCouponsModel> _requestPassengerCouponsRepository;
        private readonly IRepository<RequestPassengersModel> _requestPassengersRepository;
        private readonly IRepository<RequestFlightProposalGroupDetailBaggagesModel> _requestFlightProposalGroupDetailBaggagesRepository;
        private readonly IRepository<RequestFlightProposalGroupDetailsModel> _requestFlightProposalGroupDetailsRepository;
        private readonly IRepository<RequestFlightProposalGroupsModel> _requestFlightProposalGroupsRepository;
        private readonly IRepository<RequestFlightProposalsModel> _requestFlightProposalsRepository;

        public DeleteManualRequestAllDependenciesCommandHandler(
            IRepository<RequestPassengerCouponsModel> requestPassengerCouponsRepository,
            IRepository<RequestPassengersModel> requestPassengersRepository,
            IRepository<RequestFlightProposalGroupDetailBaggagesModel> requestFlightProposalGroupDetailBaggagesRepository,
            IRepository<RequestFlightProposalGroupDetailsModel> requestFlightProposalGroupDetailsRepository,
            IRepository<RequestFlightProposalGroupsModel> requestFlightProposalGroupsRepository,
            IRepository<RequestFlightProposalsModel> requestFlightProposalsRepository,
            IRepository<RequestsModel> requestsRepository
        )
        {
            _requestPassengerCouponsRepository = requestPassengerCouponsRepository;
            _requestPassengersRepository = requestPassengersRepository;
            _requestFlightProposalGroupDetailBaggagesRepository = requestFlightProposalGroupDetailBaggagesRepository;
            _requestFlightProposalGroupDetailsRepository = requestFlightProposalGroupDetailsRepository;
            _requestFlightProposalGroupsRepository = requestFlightProposalGroupsRepository;
            _requestFlightProposalsRepository = requestFlightProposalsRepository;
        }

        public async Task<SysResult> Handle(DeleteManualRequestAllDependenciesCommand inputParams, CancellationToken cancellationToken)
        {
            // Coupons are matched to the request only through their passenger, so they must be
            // removed while those passengers still exist; swapping these two steps would leave the
            // coupons outside this filter.
            _requestPassengerCouponsRepository.Delete(c => c.RequestPassenger.RequestId == inputParams.RequestId);
            await _requestPassengerCouponsRepository.SaveChangesAsync();

            _requestPassengersRepository.Delete(c => c.RequestId == inputParams.RequestId);
            await _requestPassengersRepository.SaveChangesAsync();

            // Baggages reach the request through detail, group and proposal, so they go first
            // among the proposal tables. Details, groups and proposals follow, and each parent is
            // deleted only after the rows whose filters navigate through it.
            _requestFlightProposalGroupDetailBaggagesRepository.Delete(c => c.RequestFlightProposalGroupDetail.RequestFlightProposalGroup.RequestFlightProposal.RequestId == inputParams.RequestId);
            await _requestFlightProposalGroupDetailBaggagesRepository.SaveChangesAsync();

            _requestFlightProposalGroupDetailsRepository.Delete(c => c.RequestFlightProposalGroup.RequestFlightProposal.RequestId == inputParams.RequestId);
            await _requestFlightProposalGroupDetailsRepository.SaveChangesAsync();

            _requestFlightProposalGroupsRepository.Delete(c => c.RequestFlightProposal.RequestId == inputParams.RequestId);
            await _requestFlightProposalGroupsRepository.SaveChangesAsync();

            // Every step saves on its own, so a failure partway through leaves the earlier
            // deletions written unless a surrounding transaction rolls them back.
            _requestFlightProposalsRepository.Delete(c => c.RequestId == inputParams.RequestId);
            await _requestFlightProposalsRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyDeleted
            };
        }
    }
}
