/*
 * Answers the empty creator command with a new search response marked successful. The response has
 * no error code or message and no proposals, and its provider data object is already created.
 */
using Application.UseCases.Api.Flights.System.FlightSearch.Commands;
using Application.DTOs.Api.Flights.System.Search.Response;
using MediatR;

namespace Application.UseCases.Api.Flights.System.FlightSearch.Handlers.Commands;

public class FlightSearchResponseCreatorCommandHandler : IRequestHandler<FlightSearchResponseCreatorCommand, FlightSearchResponseDTOModel>
{
    public Task<FlightSearchResponseDTOModel> Handle(FlightSearchResponseCreatorCommand request, CancellationToken cancellationToken)
    {
        // FlightProposals is left null, not empty; provider data is the only member created here.
        return Task.FromResult(new FlightSearchResponseDTOModel
        {
            Successful = true,
            Status = "Successful",
            ErrorCode = null,
            ErrorMessage = null,
            FlightProposals = null,
            FlightSearchProviderData = new()
        });
    }
}
