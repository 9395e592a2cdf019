/*
 * A MediatR command that carries a temp request model and returns a temp request model.
 */
using Application.DTOs.Panel.Bookings.TempRequests;
using MediatR;

namespace Application.UseCases.Panel.Bookings.Requests.Commands;

public class ResetSpecialRequestFieldsForClientCommand:
    IRequest<TempRequestsDTOModel>
{
    public TempRequestsDTOModel Request{ get; set; }  = null!;
}
