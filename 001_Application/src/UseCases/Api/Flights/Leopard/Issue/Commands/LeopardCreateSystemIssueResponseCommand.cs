/*
 * Bundles what the issue-response mapper needs: the client-provider pairing and the reservation
 * id. It also carries the stored reserve request, which supplies the total price, and Leopard's
 * issue response wrapped in ApiResponse.
 */
using Application.DTOs.Api.Flights.Leopard.Issue;
using Application.DTOs.Api.Flights.System.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using Domain.Models.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Leopard.Issue.Commands
{
	public class LeopardCreateSystemIssueResponseCommand:IRequest<IssueTicketResponseDTOModel>
	{
		public ClientProvidersDTOModel ClientProvider { get; set; }
		public string reservationID { get; set; }
		public RequestsModel reserveRequest { get; set; }
		public ApiResponse<LeopardIssueResponseDTOModel> leopardCommitTransactionResponse { get; set; }
	}
}
