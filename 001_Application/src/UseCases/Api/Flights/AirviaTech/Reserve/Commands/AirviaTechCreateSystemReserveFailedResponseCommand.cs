/*
 * Command data for building a failed reservation response. It holds the original booking request,
 * the client provider, the chosen flight proposal and the price-detail response, plus
 * CustomeErrorCode and CustomeErrorMessage as plain strings for the error to report.
 */
using Application.DTOs.Api.Flights.AirviaTech.Reserve.PriceDetail;
using Application.DTOs.Api.Flights.System.Reserve.Request;
using Application.DTOs.Api.Flights.System.Reserve.Response;
using Application.DTOs.Api.Partners;
using Domain.MongoModels.Bookings;
using MediatR;

namespace Application.UseCases.Api.Flights.AirviaTech.Reserve.Commands
{
    public class AirviaTechCreateSystemReserveFailedResponseCommand : IRequest<BookingResponseDTOModel>
    {
        public BookingRequestDTOModel ReserveRequest { get; set; }
        public ClientProvidersDTOModel ClientProvider { get; set; }
        public FlightSearchProposalsModel FlightSearchProposal { get; set; }
        public AirviaTechPriceDetailResponseDTOModel AirviaTechPriceDetailResponse { get; set; }
        public string CustomeErrorCode { get; set; }
        public string CustomeErrorMessage { get; set; }
    }
}
