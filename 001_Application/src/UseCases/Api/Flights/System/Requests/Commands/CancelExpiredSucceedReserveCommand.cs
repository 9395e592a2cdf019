/*
 * Parameterless MediatR command, carrying no data, whose handler returns Unit.
 */
using MediatR;

namespace Application.UseCases.Api.Flights.System.Requests.Commands;

public class CancelExpiredSucceedReserveCommand : IRequest<Unit>;
