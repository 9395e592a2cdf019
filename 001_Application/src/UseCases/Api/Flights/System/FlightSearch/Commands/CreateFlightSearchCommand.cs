/*
 * MediatR command bundling the client, the search request and its response, and answered with a
 * FlightSearchesModel from the Domain.MongoModels.Bookings namespace.
 */
using MediatR;
using Domain.MongoModels.Bookings;
using Application.DTOs.Api.Partners;
using Application.DTOs.Api.Flights.System.Search.Response;
using Application.DTOs.Api.Flights.System.Search.Request;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Commands;

public class CreateFlightSearchCommand : IRequest<FlightSearchesModel>
{
    public ClientsDTOModel client { get; set; }
    public FlightSearchRequestDTOModel request { get; set; }
    public FlightSearchResponseDTOModel response { get; set; }
}
