/*
 * Builds the refund view of one booking request. It loads the request with its flight proposal,
 * refund, client credit, currency and status type, and rejects the request unless its status is
 * one of five refundable states. The request's passenger coupons are projected to DTOs in one
 * database query. Each coupon then gets airline, cabin, route and departure details in memory from
 * the proposal's flight group whose RouteNo matches it. The status title follows the current
 * user's language.
 */
using MediatR;
using Application.DTOs.Panel.Bookings;
using Application.Enums.Panel;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.RequestRefunds.Queries;
using Domain.Models.Bookings;
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Resources.Panel;
using Application.Extentions.Shared;

namespace Application.UseCases.Panel.Bookings.RequestRefunds.Handlers.Queries;
/// <summary>
/// MediatR handler for GetRequestRefundsQuery; the repositories and user context come in through
/// the primary constructor and are copied into fields.
/// </summary>
public class GetRequestRefundsQueryHandler(
    IRepository<RequestsModel> requestsRepository,
    ICurrentUserContext currentUserContext,
    IRepository<RequestPassengerCouponsModel> requestPassengerCouponsRepository,
    IRepository<RequestFlightProposalGroupsModel> requestFlightProposalGroups) : IRequestHandler<GetRequestRefundsQuery, SysResult<RequestRefundsDTOModel>>
{
    private readonly IRepository<RequestsModel> _requestsRepository = requestsRepository;
    private readonly IRepository<RequestPassengerCouponsModel> _requestPassengerCouponsRepository = requestPassengerCouponsRepository;
    private readonly IRepository<RequestFlightProposalGroupsModel> _requestFlightProposalGroups = requestFlightProposalGroups;
    private readonly ICurrentUserContext _currentUserContext = currentUserContext;
    public async Task<SysResult<RequestRefundsDTOModel>> Handle(
        GetRequestRefundsQuery request,
        CancellationToken cancellationToken)
    {
        // The include expressions name the navigation chains read later when the result is built:
        // the refund's client credit, the proposal currency and the status type.
        var data = await _requestsRepository.SingleOrDefaultAsync(c => c.Id == request.RequestId, new global::System.Linq.Expressions.Expression<Func<RequestsModel, object>>[] {
            c=> c.RequestFlightProposal.RequestRefund.ClientCredit,
            c=> c.RequestFlightProposal.Client_Currency,
            c=> c.RequestStatusType,
        });
        // Checks that a request with the given id exists, using the not-found message; the
        // null-forgiving accesses below rely on this guard.
        data.MustNotNull(SharedResources.DataWasNotFound);

        // Issued is accepted along with the states that are already refunded or cancelled, so a
        // request can still be viewed after its refund is recorded.
        List<RequestStatusTypes> RefundableStatusTypes = [
            RequestStatusTypes.Issued,
            RequestStatusTypes.FullRefundNoPenalty,
            RequestStatusTypes.FullRefundWithPenalty,
            RequestStatusTypes.PartialRefund,
            RequestStatusTypes.FlightCanceled];

        // The stored integer status id is cast to the enum for the lookup; any status outside the
        // five listed ends the handler with a business-logic error before any coupon is queried.
        if (!RefundableStatusTypes.Contains((RequestStatusTypes)data!.RequestStatusTypeId))
        {
            throw new BusinessLogicErrorException(SharedResources.InvalidRequestStatus);
        }

        // The proposal's flight groups are loaded into memory once so each coupon can be matched
        // by route number in the loop below.
        var flightInfo = await _requestFlightProposalGroups.GetWhereAsync(c => c.RequestFlightProposalId == data.RequestFlightProposal.Id);
        // This only composes the query, which runs on ExecuteQuery. IsSelected is true only for
        // coupons whose status is Refunded, and a missing birth or passport-expiry date becomes an
        // empty string rather than null.
        var requestPassengerCoupons = _requestPassengerCouponsRepository.Where(c => c.RequestPassenger.RequestId == request.RequestId)
                                                                        .Select(c => new RequestPassengerCouponsDTOModel
                                                                        {
                                                                            Id = c.Id,
                                                                            IsSelected = c.RequestCouponStatusTypeId == (int)RequestCouponStatusType.Refunded,
                                                                            AgeType = c.RequestPassenger.AgeType,
                                                                            Gender = c.RequestPassenger.Gender,
                                                                            FirstName_EN = c.RequestPassenger.FirstName_EN,
                                                                            LastName_EN = c.RequestPassenger.LastName_EN,
                                                                            DateOfBirth = c.RequestPassenger.DateOfBirth == null
                                                                            ? string.Empty
                                                                            : c.RequestPassenger.DateOfBirth.Value.ToDateShortFormatString(),
                                                                            PassportNumber = c.RequestPassenger.DocumentNumber,
                                                                            PlaceOfIssue = c.RequestPassenger.PlaceOfIssue,
                                                                            PassportExpiryDate = c.RequestPassenger.PassportExpiryDate == null
                                                                            ? string.Empty
                                                                            : c.RequestPassenger.PassportExpiryDate.Value.ToDateShortFormatString(),
                                                                            TicketNo = c.TicketNo,
                                                                            PNR = c.PNR,
                                                                            RequestFlightProposalGroupRouteNo = c.RequestFlightProposalGroupRouteNo,
                                                                        });
        var requestPassengerCouponsResult = await _requestPassengerCouponsRepository.ExecuteQuery(requestPassengerCoupons);
        foreach (var requestPassengerCoupon in requestPassengerCouponsResult)
        {
            // Each coupon's route number must match a loaded flight group; First throws
            // InvalidOperationException when none matches, so the whole query fails.
            var tripLeg = flightInfo.First(d => d.RouteNo == requestPassengerCoupon.RequestFlightProposalGroupRouteNo);

            requestPassengerCoupon.AirlineCode = tripLeg.AirlineCode;
            requestPassengerCoupon.CabinClass = tripLeg.CabinClass;
            requestPassengerCoupon.OriginCode = tripLeg.OriginCode;
            requestPassengerCoupon.DestinationCode = tripLeg.DestinationCode;
            // A missing departure time becomes an empty string, as with the passenger dates.
            requestPassengerCoupon.DepartureDateTime = tripLeg.DepartureDateTime == null
                                                                       ? string.Empty
                                                                       : tripLeg.DepartureDateTime.Value.ToDateShortFormatString();
        }
        // This is the refundable list without Issued, and it decides the RefundStatusTypeId
        // reported below.
        List<RequestStatusTypes> NonRefundableStatusTypes = [
            RequestStatusTypes.FullRefundNoPenalty,
            RequestStatusTypes.FullRefundWithPenalty,
            RequestStatusTypes.PartialRefund,
            RequestStatusTypes.FlightCanceled];

        // RefundStatusTypeId keeps the request status when it is one of the four refund or cancel
        // states, for example PartialRefund stays PartialRefund. Because the earlier check admits
        // only five states, the Issued fallback is reached only when the status is Issued. Refund
        // comment, credit comment and penalty are null when no refund record exists. The Farsi
        // title is used only when the user's language is Farsi; every other language gets the
        // English title.
        var result = new RequestRefundsDTOModel
        {
            RequestId = data!.Id,
            ClientCurrency = data.RequestFlightProposal.Client_Currency.Code,
            TotalFareRulesAmount = data.RequestFlightProposal.TotalFareRulesAmount,
            RefundStatusTypeId = NonRefundableStatusTypes.Contains((RequestStatusTypes)data.RequestStatusTypeId) ? data.RequestStatusTypeId : (int)RequestStatusTypes.Issued,
            RequestStatusTypeId = data.RequestStatusTypeId,
            RefundableAmount = data.RequestFlightProposal.RefundableAmount,
            ExtraServicesFee = data.RequestFlightProposal.ExtraServicesAmount,
            CreditIncreaseTransactionComment = data.RequestFlightProposal?.RequestRefund?.ClientCredit?.Comment,
            Comment = data.RequestFlightProposal?.RequestRefund?.Comment,
            RequestStatusTypeName = _currentUserContext.GetLanguage() == Language.Farsi
                                        ? data.RequestStatusType.Title_FA
                                        : data.RequestStatusType.Title_EN,
            TotalAmount = data.RequestFlightProposal.TotalAmount,
            TotalPrice = data.RequestFlightProposal.TotalPrice,
            PenaltyAmount = data.RequestFlightProposal?.RequestRefund?.PenaltyAmount,
            AdjustmentAmount = data.RequestFlightProposal.AdjustmentAmount,
            RequestPassengerCoupons = requestPassengerCouponsResult
        };

        // The result is wrapped as a success with the fetched-information message; failures leave
        // through exceptions rather than through this wrapper.
        return new SysResult<RequestRefundsDTOModel>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = result
        };
    }
}
