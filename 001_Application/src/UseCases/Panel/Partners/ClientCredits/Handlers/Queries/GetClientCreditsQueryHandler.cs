/*
 * Loads one client credit by id, with its Client, and turns it back into the form used for
 * editing. That form holds local date and time strings, an unsigned amount and a change type. It
 * inverts the signed storage of the create and update handlers, so a stored -25 comes back as
 * Decrease with Amount 25.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Enums.Shared;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.ClientCredits.Queries;
using Domain.Models.Partners;

using MediatR;

namespace Application.UseCases.Panel.Partners.ClientCredits.Handlers.Queries
{
    internal class GetClientCreditsQueryHandler : IRequestHandler<GetClientCreditsQuery, SysResult<ClientCreditsDTOModel>>
    {
        private readonly IRepository<ClientCreditsModel> _clientCreditsRepository;
        private readonly ICurrentUserContext _currentUserContext;

        public GetClientCreditsQueryHandler(IRepository<ClientCreditsModel> clientCreditsRepository,
            ICurrentUserContext currentUserContext)
        {
            _clientCreditsRepository = clientCreditsRepository;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult<ClientCreditsDTOModel>> Handle(GetClientCreditsQuery request, CancellationToken cancellationToken)
        {
            var data = await _clientCreditsRepository.SingleOrDefaultAsync(c => c.Id == request.Id, c => c.Client);

            // A missing id is caught here, before the Client navigation is read.
            data.MustNotNull(SharedResources.DataWasNotFound);

            // The read model must be assignable to ClientCreditsDTOModel for the return type.
            // ChangeDateTime is converted from UTC to the user's time zone, then the date is
            // formatted in their calendar and the time separately. A zero amount maps to Increase
            // here.
            var m = new ClientCreditsReadDTOModel
            {
                Id = data.Id,
                ClientName = data.Client.Name,
                ChangeDate = data.ChangeDateTime.ToLocalDateTime(_currentUserContext.GetTimeZone())
            .ToDateShortFormatString(_currentUserContext.GetCalendarType()),
                ChangeTime = data.ChangeDateTime.ToLocalDateTime(_currentUserContext.GetTimeZone()).ToTimeFormatString(),
                ChangeType = data.Amount < 0m ? CreditChangeType.Decrease : CreditChangeType.Increase,
                Amount = Math.Abs(data.Amount),
                Comment = data.Comment,
                IsAddedBySystemText = data.IsAddedBySystem ? SharedResources.Yes : SharedResources.No
            };

            return new SysResult<ClientCreditsDTOModel>
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = m
            };
        }
    }
}
