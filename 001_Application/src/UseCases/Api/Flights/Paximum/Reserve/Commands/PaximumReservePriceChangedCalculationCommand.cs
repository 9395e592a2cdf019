/*
 * MediatR request whose handler adjusts reserveResponse's new price in place, using the
 * flightSearch passenger counts, the proposal's airline and route, and the client provider's ID.
 */
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumReservePriceChangedCalculationCommand : IRequest<BookingResponseDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public FlightSearchesModel flightSearch { get; set; }
    public FlightSearchProposalsModel flightSearchProposal { get; set; }
    public BookingResponseDTOModel reserveResponse { get; set; }
}
