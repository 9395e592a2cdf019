/*
 * Loads one booking request by id together with the related records the panel needs, checks that
 * it exists and that its state suits the find mode of the query, and flattens it into a single
 * TempRequestsDTOModel. The find mode decides which state checks run, how the messages are
 * produced and whether the request id is handed back. The current user context supplies the user
 * group, calendar type, time zone and language, so the same request renders differently for
 * different users. The handler only reads and writes nothing back.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Bookings.TempRequests;
using Application.Enums.Shared;
using Application.Exceptions.Panel;
using Application.Extentions.Api;
using Application.Extentions.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Queries;
using Domain.Models.Bookings;
using MediatR;
using System;

namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Queries;

public class GetRequestInitialsQueryHandler : IRequestHandler<GetRequestInitialsQuery, TempRequestsDTOModel>
{
    #region Ctor

    /// <summary>
    /// Only source of the request row; each navigation the mapping reads must be requested through
    /// the include list in Handle.
    /// </summary>
    private readonly IRepository<RequestsModel> _repository;
    /// <summary>
    /// Read several times per call, for the user group, calendar type, time zone and language, so
    /// every shown string and date is localised for whoever is asking.
    /// </summary>
    private readonly ICurrentUserContext _currentUserContext;

    public GetRequestInitialsQueryHandler(IRepository<RequestsModel> repository, ICurrentUserContext currentUserContext)
    {
        _repository = repository;
        _currentUserContext = currentUserContext;
    }

    #endregion

    /// <summary>
    /// Runs in three steps: fetch with includes, reject states that do not fit the find mode, then
    /// map. Missing optional values become empty strings rather than nulls, so a missing
    /// ModDateTime, extra service, refund or description each yields "". RegDateTime is always
    /// formatted in the user's calendar and time zone. Trip type and status titles come from the
    /// Farsi columns when the user's language is Farsi and from the English columns for any other
    /// language.
    /// </summary>
    public async Task<TempRequestsDTOModel> Handle(GetRequestInitialsQuery request, CancellationToken cancellationToken)
    {
        // Every navigation dereferenced in the mapping below appears in this include list, so a
        // new navigation read added to the mapping needs a matching entry here. A missing id
        // yields null, which the next line checks.
        var RequestModel = await _repository.SingleOrDefaultAsync(c => c.Id == request.RequestId,
                                                                    c => c.RequestFlightProposal.Client_Currency,
                                                                    c => c.RequestFlightProposal.Provider_Currency,
                                                                    c => c.TripType,
                                                                    c => c.Client,
                                                                    c => c.RegUser,
                                                                    c => c.RequestFlightProposal.Provider,
                                                                    c => c.RequestFlightProposal.RequestExtraService,
                                                                    c => c.RequestFlightProposal.RequestRefund,
                                                                    c => c.RequestFlightProposal.RequestFlightProposalGroups,
                                                                    c => c.RequestStatusType);
        // Checks the lookup result against null, with the not-found message, before any member of
        // the request is read below.
        RequestModel.MustNotNull(SharedResources.DataWasNotFound);

        // Add-by-system mode accepts only a request whose status is ReservationExpired,
        // ReservationFailed or IssuanceFailed. Any other status, for example Issued, throws
        // BusinessLogicErrorException with the incorrect-input message.
        if (request.RequestFindType == Enums.Panel.RequestFindType.ForAddBySystem)
            if (RequestModel.RequestStatusTypeId != (int)RequestStatusTypes.ReservationExpired && RequestModel.RequestStatusTypeId != (int)RequestStatusTypes.ReservationFailed && RequestModel.RequestStatusTypeId != (int)RequestStatusTypes.IssuanceFailed)
                throw new BusinessLogicErrorException(SharedResources.InputDataIsIncorrect);
        // Extra-service mode needs all three conditions at once: creation method type id exactly
        // 2, status Issued, and an ExtraServicesAmount of 0. An issued request whose proposal
        // already carries an amount of, say, 15 is rejected, and so is a request in any other
        // status.
        if (request.RequestFindType == Enums.Panel.RequestFindType.ForExtraService)
        {
            if (RequestModel.RequestCreationMethodTypeId != 2 ||
                RequestModel.RequestStatusTypeId != (int)RequestStatusTypes.Issued ||
                RequestModel.RequestFlightProposal.ExtraServicesAmount != 0)
                throw new BusinessLogicErrorException(SharedResources.InputDataIsIncorrect);
        }
        // Only the view mode runs messages through RequestMessageAnalizor for the current user
        // group; other modes show the stored text. The error and end-user messages are joined by a
        // newline and trimmed, so one empty side leaves no blank line. A request with no RegUserId
        // is shown as created by the web service. The first proposal group gives the outbound
        // stops, and the last gives the inbound stops only when TripTypeId is not 1, otherwise 0. Both
        // currency ids and IsCharter are unwrapped with Value, so a proposal without them throws.
        // An alternative issue reference is shown first, as "ALT / REF".
        TempRequestsDTOModel Result = new TempRequestsDTOModel
        {
            RegUserFullName = !RequestModel.RegUserId.HasValue ? SharedResources.WebService : RequestModel.RegUser!.Name,
            ProviderId = RequestModel.RequestFlightProposal.ProviderId,
            ClientId = RequestModel.ClientId,
            AdultCount = RequestModel.AdultCount,
            ChildCount = RequestModel.ChildCount,
            InfantCount = RequestModel.InfantCount,
            System = RequestModel.RequestFlightProposal.System,
            ErrorMessage = ((request.RequestFindType == Enums.Panel.RequestFindType.ForView ? RequestMessageAnalizor.AnalizeErrorMessage(_currentUserContext.GetUserGroup(), RequestModel.ErrorMessage, RequestModel.ErrorCode) : RequestModel.ErrorMessage) +
                              Environment.NewLine +
                           (request.RequestFindType == Enums.Panel.RequestFindType.ForView ? RequestMessageAnalizor.AnalizeEndUserMessage(_currentUserContext.GetUserGroup(), RequestModel.EndUserMessage, RequestModel.EndUserMessageCode) : RequestModel.EndUserMessage)).Trim(),
            OutboundStopCount = RequestModel.RequestFlightProposal.RequestFlightProposalGroups.First().NumberOfStops,
            InboundStopCount = RequestModel.TripTypeId != (int)TripType.OneWay ? RequestModel.RequestFlightProposal.RequestFlightProposalGroups.Last().NumberOfStops : 0,
            ClientName = RequestModel.Client.Name,
            ExtraServiceComment = RequestModel.RequestFlightProposal.RequestExtraService != null ? RequestModel.RequestFlightProposal.RequestExtraService.Comment : "",
            RefundComment = RequestModel.RequestFlightProposal.RequestRefund != null ? RequestModel.RequestFlightProposal.RequestRefund.Comment : "",
            ClientCurrencyId = RequestModel.RequestFlightProposal.Client_CurrencyId!.Value,
            ProviderCurrencyId = RequestModel.RequestFlightProposal.Provider_CurrencyId!.Value,
            ClientCurrencyCode = RequestModel.RequestFlightProposal.Client_Currency.Code,
            ClientCurrencyIsBiggerThanLira = RequestModel.RequestFlightProposal.Client_Currency.IsBiggerThanLira,
            ProviderCurrencyIsBiggerThanLira = RequestModel.RequestFlightProposal.Provider_Currency.IsBiggerThanLira,
            ModDateTime = RequestModel.ModDateTime != null ? RequestModel.ModDateTime.Value.ToLocalDateTimeFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()) : "",
            RegDateTime = RequestModel.RegDateTime.ToLocalDateTimeFormatString(_currentUserContext.GetCalendarType(), _currentUserContext.GetTimeZone()),
            ProviderName = RequestModel.RequestFlightProposal.Provider.Name,
            TripTypeId = RequestModel.TripTypeId,
            RequestId = request.RequestFindType == Enums.Panel.RequestFindType.ForAddBySystem ? null : RequestModel.Id,
            RouteString = RequestModel.RequestFlightProposal.Route,
            RequestCreationMethodTypeId = RequestModel.RequestCreationMethodTypeId,
            TripTypeName = _currentUserContext.GetLanguage() == Enums.Panel.Language.Farsi ? RequestModel.TripType.Title_FA : RequestModel.TripType.Title_EN,
            ProviderCurrencyCode = RequestModel.RequestFlightProposal.Provider_Currency.Code,
            RequestStatusTypeName = _currentUserContext.GetLanguage() == Enums.Panel.Language.Farsi ? RequestModel.RequestStatusType.Title_FA : RequestModel.RequestStatusType.Title_EN,
            RequestStatusTypeId = RequestModel.RequestStatusTypeId,
            GeneralInformation = new TempRequestGeneralInformationDTOModel
            {
                Description = RequestModel.Description ?? string.Empty,
                EMail = RequestModel.EMail,
                IsCharter = RequestModel.RequestFlightProposal.IsCharter!.Value.ToActiveStatus(),
                MobNo = RequestModel.MobNo,
                IssueReference = String.IsNullOrWhiteSpace(RequestModel.AlternativeIssueReference) ? RequestModel.IssueReference : RequestModel.AlternativeIssueReference + " / " + RequestModel.IssueReference,
                MarketingAirline = RequestModel.RequestFlightProposal.MarketingAirline,
                ReserveReference = RequestModel.Reference,
            }
        };
        // In add-by-system mode Result leaves RequestId null but still carries the rest of the
        // data; every other mode returns the stored id.
        return Result;
    }
}
