using Application.DTOs.Api.Flights.Airtour.Reserve;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Airtour.Reserve.Commands;
/// <summary>
/// Airtour Create Reserve Request Command model to use in communication with service
/// </summary>
public class AirtourCreateReserveRequestCommand : IRequest<AirtourFlightBookRequestDTOModel>
{
    /// <summary>
    /// Provider credentials and the client's settings; the request handler reads these without a
    /// null check.
    /// </summary>
    public ClientProvidersDTOModel? clientProvider { get; set; }
    public FlightSearchesModel? flightSearch { get; set; }
    /// <summary>
    /// The chosen fare, whose groups, segments and per-type prices fill the request.
    /// </summary>
    public FlightSearchProposalsModel? flightSearchProposal { get; set; }
    /// <summary>
    /// Holds the passenger list that becomes the traveller entries.
    /// </summary>
    public BookingRequestDTOModel? request { get; set; }
}
