/*
 * Runs a flight search against the Charter118 provider in four mediator steps. It builds the
 * provider request from the system request, sends it, converts the provider reply into the system
 * base search response, and turns that into the final search response. Unlike the Charter search,
 * no trip-splitting step runs between sending and converting. A failed provider call returns null
 * and skips both conversions.
 */
using MediatR;
using Domain.Enums;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Search.Request;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Request;
using Application.DTOs.Api.Flights.Charter118.FlightSearch.Response;
using Application.UseCases.Api.Flights.Charter118.Search.Queries;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.Contracts.Application.Services.Api.SystemServices;
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;

namespace Application.Services.Api.Flight.Charter118
{
    public class Charter118SearchService : IFlightProviderSearchService
    {
        private readonly IMediator _mediator;
        public ProviderType ProviderType => ProviderType.Charter118;
        public Charter118SearchService(IMediator mediator)
        {
            _mediator = mediator;
        }

        /// <summary>
        /// The system request is passed to the send query alongside the provider request built from
        /// it, so that query has both forms.
        /// </summary>
        public async  Task<FlightSearchResponseDTOModel> Handle(ClientProvidersDTOModel clientProvider, FlightSearchRequestDTOModel flightSearchRequest)
        {
            //کوئری تبدیل درخواست جستجوی سیستم به درخواست جستجوی چارتر118
            var Charter118SearchRequest = await _mediator.Send(new Charter118CreateSearchRequestQuery
            {
                clientProvider = clientProvider,
                flightSearchRequestDTOModel = flightSearchRequest
            });

            //کوئری ارسال درخواست جستجوی چارتر118 به سرویس چارتر118 و دریافت پاسخ جستجوی چارتر118
            var Charter118SearchResponse = await _mediator.Send(new Charter118SearchQuery
            {
                clientProvider = clientProvider,
                flightSearchRequest = flightSearchRequest,
                Charter118SearchRequest = Charter118SearchRequest
            });

            // Only IsSuccess is checked; a successful reply goes to the converter together with
            // the provider request that produced it.
            if(!Charter118SearchResponse.IsSuccess)
                return null;

            //کوئری تبدیل پاسخ چارتر118 به پاسخ استاندارد شده سامانه
            var response = await _mediator.Send(new Charter118CreateSystemBaseFlightSearchResponseQuery
            {
                ClientProvider = clientProvider,
                Charter118SearchRequest = Charter118SearchRequest,
                Charter118SearchResponse = Charter118SearchResponse
            });;

            // This final conversion is the same command the Charter search ends with, so both
            // providers reach the search response through one shared step.
            return await _mediator.Send(new ConvertFlightSearchBaseResponseToFlightSearchResponseCommand
            {
                ClientProvider = clientProvider,
                FlightSearchBaseResponse = response
            });
        }
    }
}
