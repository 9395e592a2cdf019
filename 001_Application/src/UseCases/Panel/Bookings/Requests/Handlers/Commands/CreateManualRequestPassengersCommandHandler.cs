/*
 * Loads an existing request by id, replaces its passenger list with entities built from the
 * command's passenger information, each with its ticket coupons, and saves the request through the
 * requests repository. Before the passengers are built, a query over the request's flight proposal
 * groups is run through the groups repository. A missing request stops the handler before anything
 * is written, and success is reported with a shared resource message.
 */
using Application.Contracts.Persistence.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Domain.Models.Bookings;
using MediatR;
namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands
{
    public class CreateManualRequestPassengersCommandHandler : IRequestHandler<CreateManualRequestPassengersCommand, SysResult>
    {
        private readonly IRepository<RequestsModel> _requestsRepository;
        private readonly IRepository<RequestFlightProposalGroupsModel> _requestFlightProposalGroupsRepository;

        public CreateManualRequestPassengersCommandHandler(
            IRepository<RequestsModel> requestsRepository,
            IRepository<RequestFlightProposalGroupsModel> requestFlightProposalGroupsRepository
            )
        {
            _requestsRepository = requestsRepository;
            _requestFlightProposalGroupsRepository = requestFlightProposalGroupsRepository;
        }

        public async Task<SysResult> Handle(CreateManualRequestPassengersCommand inputParams, CancellationToken cancellationToken)
        {
            // A request id with no match throws a not-found error, so the caller's transaction
            // rolls back instead of saving a request without passengers.
            var request = await _requestsRepository.SingleOrDefaultAsync(c => c.Id == inputParams.RequestId);
            request.MustNotNull(SharedResources.DataWasNotFound);

            // Selects the ids of proposal groups whose flight proposal belongs to this request,
            // reading the request id through the RequestFlightProposal navigation of each group.
            var requestFlightProposalGroups = _requestFlightProposalGroupsRepository
                .Where(c => c.RequestFlightProposal.RequestId == request.Id)
                .Select(c => c.Id);

            await _requestFlightProposalGroupsRepository.ExecuteQuery(requestFlightProposalGroups);

            // A new collection is assigned rather than added to the old one. Dates go through
            // ToDate with the Gregorian calendar and a slash separator, and a null passport expiry
            // stays null through the ?. call. Each coupon gets RequestFlightProposalGroupRouteNo
            // from its position in the passenger's coupon list, so a passenger with two coupons
            // gets 1 and 2 in input order, and every coupon starts with status type 1.
            request.RequestPassengers = inputParams.TempRequest.PassengerInformation.Select(c => new RequestPassengersModel
            {
                AgeType = c.AgeType.ToString(),
                Gender = c.Gender,
                FirstName_EN = c.FirstName,
                LastName_EN = c.LastName,
                DateOfBirth = c.DateOfBirth.ToDate(Application.Enums.Shared.CalendarType.Gregorian, "/"),
                PlaceOfBirth = c.PlaceOfBirth,
                RequestPassengerDocumentTypeId = c.DocumentTypeId,
                DocumentNumber = c.DocumentNumber,
                PassportExpiryDate = c.PassportExpiryDate?.ToDate(Application.Enums.Shared.CalendarType.Gregorian, "/"),
                PlaceOfIssue = c.PlaceOfIssue,
                RequestPassengerCoupons = c.PassengerTicketCoupons.Select((d, index) => new RequestPassengerCouponsModel
                {
                    RequestFlightProposalGroupRouteNo = index + 1,
                    PNR = d.PNR,
                    TicketNo = d.TicketNumber,
                    RequestCouponStatusTypeId = 1 // Reserved Enum
                }).ToList(),
            }).ToList();

            // The new passengers and coupons hang off the request, so they go through the requests
            // repository in this save rather than through repositories of their own.
            _requestsRepository.Update(request);
            await _requestsRepository.SaveChangesAsync();

            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded
            };
        }
    }
}
