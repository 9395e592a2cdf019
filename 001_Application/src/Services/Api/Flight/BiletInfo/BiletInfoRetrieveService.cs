/*
 * Retrieves BiletInfo ticket information with one MediatR query built from the stored issue
 * request. Unlike the Asialuxe retrieve service, no separate order fetch comes before it.
 */
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.DTOs.Api.Flights.System.Retrieve.Response;
using Application.UseCases.Api.Flights.BiletInfo.Retrieve.Queries;
using Domain.Enums;
using Domain.Models.Bookings;
using MediatR;

namespace Application.Services.Api.Flight.BiletInfo
{
    public class BiletInfoRetrieveService : IFlightRetrieveProviderService
    {
        #region Private Properties
        private readonly IMediator _mediator;
        #endregion

        #region Public Properties
        public ProviderType ProviderType => ProviderType.BiletInfo;
        #endregion

        #region Constructors
        public BiletInfoRetrieveService(IMediator mediator)
        {
            _mediator = mediator;
        }
        #endregion

        #region Public Methods
        public async Task<RetrieveTicketInfoDTOModel> Handle(RequestsModel issueRequest)
        {
            BiletInfoGetTicketsInfoQuery biletInfoGetTicketInfoQuery = new() { IssueRequest = issueRequest };
            // Declared nullable and returned without a check, so callers must be ready for a null
            // ticket-info model.
            RetrieveTicketInfoDTOModel? retrieveTicket = await _mediator.Send(biletInfoGetTicketInfoQuery);

            return retrieveTicket;
        }
        #endregion
    }
}
