/*
 * MediatR request holding the search and the chosen proposal from which a begin-transaction
 * request DTO is to be built for the given client provider.
 */
using Application.DTOs.Api.Flights.Paximum.Reserve;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.Paximum.Reserve.Commands;

public class PaximumCreateBeginTransactionRequestCommand : IRequest<PaximumBeginTransactionRequestDTOModel>
{
    public ClientProvidersDTOModel ClientProvider { get; set; }
    public FlightSearchesModel flightSearch { get; set; }
    public FlightSearchProposalsModel flightSearchProposal { get; set; }
}
