/*
 * Registers a new client and its first panel user in one insert. Before building anything, it
 * checks three things in a fixed order. First it rejects a client API username that another client
 * already uses, then a login username that any user already uses, and then a negative credit
 * limit. A request that fails several checks therefore reports only the first one. The client,
 * with its user nested inside, is added through the client repository alone. Audit ids come from
 * the current user context.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Partners.Clients.Commands;
using Domain.Models.Identities;
using Domain.Models.Partners;
using MediatR;

namespace Application.UseCases.Panel.Partners.Clients.Handlers.Commands
{
    public class CreateClientsCommandHandler : IRequestHandler<CreateClientsCommand, SysResult>
    {
        #region Fields
        /// <summary>
        /// Client table; the new user is written through this repository as a member of the
        /// client's Users collection.
        /// </summary>
        private readonly Contracts.Persistence.Shared.IRepository<ClientsModel> _clientRepository;
        /// <summary>
        /// Used here only to read, for the login-username uniqueness check.
        /// </summary>
        private readonly Contracts.Persistence.Shared.IRepository<UsersModel> _userRepository; 
        /// <summary>
        /// Supplies the acting user's id for the audit fields, and the calendar type and time zone
        /// used to read the expiry date.
        /// </summary>
        private readonly Contracts.Application.Identities.Panel.ICurrentUserContext _currentUserContext;
        #endregion
        #region Constructor
        public CreateClientsCommandHandler(
            Contracts.Persistence.Shared.IRepository<ClientsModel> clientRepository, ICurrentUserContext currentUserContext,
            Contracts.Persistence.Shared.IRepository<UsersModel> userRepository)
        {
            _clientRepository = clientRepository;
            _currentUserContext = currentUserContext;
            _userRepository = userRepository;
        }
        #endregion

        #region Methods
        public async Task<SysResult> Handle(CreateClientsCommand inputParams, CancellationToken cancellationToken)
        {
            // API usernames must be unique among clients only; this check does not compare them
            // with user login names.
            if (await _clientRepository
                .AnyAsync(c => c.APIUsername == inputParams.Request.Client.APIUsername))
            {
                throw new BusinessLogicErrorException(SharedResources.ClientUserName
                    + " " + SharedResources.AlreadyAddedToSystem);
            }

            if (await _userRepository
                .AnyAsync(c => c.Username == inputParams.Request.User.UserName))
            {
                throw new BusinessLogicErrorException(SharedResources.UserName
                    + " " + SharedResources.AlreadyAddedToSystem);
            }

            // A limit of zero is accepted; only values below zero are rejected.
            if (inputParams.Request.Client.CreditLimit < 0)
            {
                throw new ValidationErrorException(SharedResources.InvalidCreditLimit);
            }

            // CreditLimitExpirationDate is null when the text is empty or whitespace. Otherwise
            // the text is read as a date in the user's calendar with '/' as the separator, turned
            // into UTC with the user's time zone, and passed through GetDayEndUTC with the same
            // zone. UserGroupId is fixed to ClientUser, so every user this handler creates is a
            // client user.
            var dbItem = new ClientsModel
            {
                CurrencyId = inputParams.Request.Client.CurrencyId,
                APIPasswordHash = inputParams.Request.APIRePassword.HashMD5(),
                APIUsername = inputParams.Request.Client.APIUsername,
                ModUserId = _currentUserContext.GetUserId(),
                Comment = inputParams.Request.Client.Comment,
                RegDateTime = DateTime.UtcNow,
                CreditLimit = inputParams.Request.Client.CreditLimit,
                CreditLimitExpirationDate = !string.IsNullOrWhiteSpace(inputParams.Request.Client.CreditLimitExpirationDate)
                ? inputParams.Request.Client.CreditLimitExpirationDate
                    .ToDate(_currentUserContext.GetCalendarType(), "/")
                    .ToUtcDateTime(_currentUserContext.GetTimeZone())
                    .GetDayEndUTC(_currentUserContext.GetTimeZone()) : null,
                IsActive = inputParams.Request.Client.IsActive!.ToBoolean(),
                Name = inputParams.Request.Client.ClientName,
                Timeout = inputParams.Request.Client.Timeout,
                Users = new List<UsersModel>
                {
                    new UsersModel
                    {
                       // ClientId is not assigned; the user's link to the client comes only from
                       // its place in the client's Users collection.
                       ModUserId = _currentUserContext.GetUserId(),
                       LanguageId = inputParams.Request.User.LanguageId,
                       CalendarTypeId = inputParams.Request.User.CalendarTypeId,
                       IsActive = inputParams.Request.User.IsActive!.ToBoolean(),
                       EMail = inputParams.Request.User.EMail,
                       Address = inputParams.Request.User.Address,
                       Name = inputParams.Request.User.UserFullName,
                       MobNo = inputParams.Request.User.MobNo,
                       TelNo = inputParams.Request.User.TelNo,
                       PasswordHash = inputParams.Request.UserPassword.HashMD5(),
                       Website = inputParams.Request.User.Website,
                       Username = inputParams.Request.User.UserName,
                       TimeZone = inputParams.Request.User.TimeZone,
                       UserGroupId = (int)UserGroup.ClientUser,
                       RegDateTime=DateTime.UtcNow
                    }
                }
            };

            // A single save call covers both the client row and its nested user.
            await _clientRepository.AddAsync(dbItem);
            await _clientRepository.SaveChangesAsync();
            return new SysResult
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyEdited
            };
        }
        #endregion
    }
}
