/*
 * Command that changes the calendar type of the current user by its id.
 */
using Application.Objects.Panel;
using MediatR;

namespace Application.UseCases.Panel.Identities.Users.Commands
{
    public class ChangeCurrentUserCalendarTypeCommand : IRequest<SysResult>
    {
        public int CalendarTypeId { get; set; }
    }
}
