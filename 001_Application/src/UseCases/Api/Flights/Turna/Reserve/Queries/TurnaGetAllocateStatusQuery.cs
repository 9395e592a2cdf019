/*
 * Carries an allocate response and the reference total price that the allocate status handler
 * checks the summed product fares against.
 */
using Application.DTOs.Api.Flights.System.Shared;
using Application.DTOs.Api.Flights.Turna.Reserve.Allocate;
using Application.Objects.Shared;
using MediatR;

namespace Application.UseCases.Api.Flights.Turna.Reserve.Queries;
public class TurnaGetAllocateStatusQuery : IRequest<FlightValidateStatusDTOModel>
{
    public ApiResponse<TurnaAllocateResponseDTOModel> turnaAllocateResponse { get; set; }
    public decimal totalPriceRef { get; set; }
}
