/*
 * Asks for a prepared Sepehr booking request to be sent for the given reservation ID using the
 * client provider, yielding the raw provider ApiResponse.
 */
using Application.DTOs.Api.Flights.Sepehr.Issue.Request;
using Application.DTOs.Api.Flights.Sepehr.Issue.Response;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Sepehr.Issue.Commands;

public class SepehrIssueCommand : IRequest<ApiResponse<SepehrBookResponseDTOModel>>
{
    public string reservationID { get; set; }
    public SepehrBookRequestDTOModel sepehrBookRequest { get; set; }
    public ClientProvidersDTOModel ClientProvider { get; set; }

}
