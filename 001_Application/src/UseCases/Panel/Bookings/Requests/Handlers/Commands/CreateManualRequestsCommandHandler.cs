/*
 * Builds a new manual request row from the command's temporary request data and the current user
 * id, stores it, and returns its generated id. Contact, passenger counts, references and
 * description come from the temporary request. The reservation number fields, time limit,
 * financial clearance and modification fields are left null, and the error code, error message and
 * end-user message code are set to empty strings.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.Requests.Commands;
using Domain.Models.Bookings;
using MediatR;
namespace Application.UseCases.Panel.Bookings.Requests.Handlers.Commands
{
    public class CreateManualRequestsCommandHandler : IRequestHandler<CreateManualRequestsCommand, SysResult<int>>
    {
        private readonly IRepository<RequestsModel> _repository;

        public CreateManualRequestsCommandHandler(IRepository<RequestsModel> repository)
        {
            _repository = repository;
        }

        public async Task<SysResult<int>> Handle(CreateManualRequestsCommand inputParams, CancellationToken cancellationToken)
        {
            // The request is created directly with the Issued status. ReqRouteCount is 1 only when
            // TripTypeId equals TripType.OneWay, and any other trip type id yields 2.
            // RequestDateTime and RegDateTime each call DateTime.UtcNow on their own, so they can
            // differ by a few ticks.
            var model = new RequestsModel
            {
                ClientId = inputParams.TempRequest.ClientId,
                TripTypeId = inputParams.TempRequest.TripTypeId,
                ClientCreditId = inputParams.ClientCreditId,
                ReqRouteCount = inputParams.TempRequest.TripTypeId == (int)TripType.OneWay ? 1 : 2, // 1:One-Way,2:Return,3:MultiCity
                MobNo = inputParams.TempRequest.GeneralInformation.MobNo,
                TelNo = inputParams.TempRequest.GeneralInformation.MobNo,
                EMail = inputParams.TempRequest.GeneralInformation.EMail,
                AdultCount = inputParams.TempRequest.AdultCount,
                ChildCount = inputParams.TempRequest.ChildCount,
                InfantCount = inputParams.TempRequest.InfantCount,
                RequestTypeId = 1,
                RequestStatusTypeId = (int)RequestStatusTypes.Issued, // Issued Enum
                ReservationID = null,
                ReservationIDEx = null,
                Reference = inputParams.TempRequest.GeneralInformation.ReserveReference,
                IssueReference = inputParams.TempRequest.GeneralInformation.IssueReference,
                ReservationNo = null,
                RequestDateTime = DateTime.UtcNow,
                TimeLimit = null,
                ErrorCode = string.Empty,
                ErrorMessage = string.Empty,
                EndUserMessage = null,
                EndUserMessageCode = string.Empty,
                IsFinancialCleared = null,
                FinancialDescription = null,
                RequestCreationMethodTypeId = 2,
                RegUserId = inputParams.CurrentUserId,
                RegDateTime = DateTime.UtcNow,
                ModUserId = null,
                ModDateTime = null,
                Description = inputParams.TempRequest.GeneralInformation.Description
            };

            // model.Id is read only after SaveChangesAsync and returned as Value, so a caller can
            // pass it on as the RequestId that the passenger and delete handlers filter on.
            await _repository.AddAsync(model);
            await _repository.SaveChangesAsync();

            return new SysResult<int>
            {
                IsSuccess = true,
                Message = SharedResources.InformationWasSuccessfullyRecorded,
                Value = model.Id
            };
        }
    }
}
