using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Partners;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
/// <summary>
/// Airtour Cancel Command model to use in communication with service
/// </summary>
public class AirtourCancelCommand : IRequest<ApiResponse<AirtourCancelResponseDTOModel>>
{
    /// <summary>
    /// Supplies the provider credentials and client settings for the cancel call.
    /// </summary>
    public ClientProvidersDTOModel? clientProvider { get; set; }
    public string reservationID { get; set; }
    /// <summary>
    /// Carries the supplier booking reference that the cancel request is made against.
    /// </summary>
    public string? Reference { get; set; }
}
