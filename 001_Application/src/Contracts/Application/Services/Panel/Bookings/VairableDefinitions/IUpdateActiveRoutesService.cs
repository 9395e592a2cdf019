/*
 * Contract that updates a provider's active routes; the user id may be null.
 */
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings.VairableDefinitions
{
    public interface IUpdateActiveRoutesService
    {
        public Task Handle(int providerId, int? currentUserId);
    }
}
