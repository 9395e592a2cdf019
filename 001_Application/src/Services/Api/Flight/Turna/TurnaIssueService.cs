/*
 * Issues a Turna ticket by paying first and checking out only after the payment is confirmed. A
 * payment command gives a response, and a status query then judges that response against the
 * proposal's total price reference. If the status is invalid, a failed issue response is built
 * from the payment payload and returned, and no checkout is made. Otherwise checkout runs on the
 * basket named in the payment response. Its result is mapped into the system issue response.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Issue.Request;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.UseCases.Api.Flights.Turna.Issue.Commands;
using Application.UseCases.Api.Flights.Turna.Issue.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.Turna
{
    public class TurnaIssueService : IFlightIssueProviderService
    {
        private readonly IMediator _mediator;

        public TurnaIssueService(IMediator mediator)
        {
            _mediator = mediator;
        }

        public ProviderType ProviderType => ProviderType.Turna;

        public async Task<IssueTicketResponseDTOModel> Handle(IssueTicketRequestDTOModel issueRequest, RequestsModel reserveRequest, ClientProvidersDTOModel clientProvider)
        {
            var turnaPaymentResponse = await _mediator.Send(new TurnaPaymentCommand()
            {
                ClientProvider = clientProvider,
                reserveRequest = reserveRequest
            });

            // The status query needs the whole payment response and the stored proposal's
            // TotalPriceRef. Its IsValid flag alone decides which branch follows.
            var isIssueSuccess = await _mediator.Send(new TurnaGetPaymentStatusQuery()
            {
                turnaPaymentResponse = turnaPaymentResponse,
                totalPriceRef = reserveRequest.RequestFlightProposal.TotalPriceRef
            });

            if (!isIssueSuccess.IsValid)
            {
                // This early return skips both the checkout and the success mapping. Only the
                // inner Response payload of the payment is passed on here.
                return await _mediator.Send(new TurnaCreateSystemIssueFailedResponseCommand()
                {
                    ClientProvider = clientProvider,
                    reserveRequest = reserveRequest,
                    turnaPaymentResponse = turnaPaymentResponse.Response
                });
            }


            // BasketId is read with .Value, which throws if it has no value. This line is reached
            // only after the status query has reported the payment valid.
            var turnaResponse = await _mediator.Send(new TurnaCheckoutCommand()
            {
                ClientProvider = clientProvider,
                reserveRequest = reserveRequest,
                BasketId = turnaPaymentResponse.Response.BasketId.Value,
            });

            return await _mediator.Send(new TurnaCreateSystemIssueResponseCommand()
            {
                ClientProvider = clientProvider,
                reserveRequest = reserveRequest,
                turnaCheckOutResponse = turnaResponse
            });
        }
    }

}
