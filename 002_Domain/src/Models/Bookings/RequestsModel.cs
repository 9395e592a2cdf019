/*
 * Represents a booking request. It records the client and client user who made it, the provider
 * and its PNR status, passenger counts by age, and the chosen flight proposal. Once they exist, it
 * also links the booking, forced purchase, temporary request and client credit. Trip, request
 * type, creation method, status and flight type are foreign keys to lookup entities. The request
 * also holds contact details, reservation and issue references, a time limit, error and end-user
 * messages, and financial-clearance state.
 */
using Domain.Models.ConstDefinitions;
using MongoDB.Bson;

namespace Domain.Models.Bookings
{
    public class RequestsModel : Base.ModifyDateTimeWithUserModel, Contracts.IEntity
    {

        public int Client_ReferenceId { get; set; }
        public string Client_ReferenceTitle { get; set; }
        public bool IsInternational { get; set; }
        /// <summary>
        /// The per-age counts are plain ints that nothing here derives from the RequestPassengers
        /// collection, so both must be maintained separately.
        /// </summary>
        public int AdultCount { get; set; }
        public int ChildCount { get; set; }
        public int InfantCount { get; set; }
        public string RefundCode { get; set; }
        public int TripTypeId { get; set; }
        public virtual ConstDefinitions.TripTypesModel TripType { get; set; }
        public int RequestTypeId { get; set; }
        public virtual ConstDefinitions.RequestTypesModel RequestType { get; set; }
        public int RequestCreationMethodTypeId { get; set; }
        public virtual ConstDefinitions.RequestCreationMethodTypesModel RequestCreationMethodType { get; set; }
        public int RequestStatusTypeId { get; set; }
        public virtual ConstDefinitions.RequestStatusTypesModel RequestStatusType { get; set; }
        public int FlightTypeId { get; set; }
        public virtual ConstDefinitions.FlightTypesModel FlightType { get; set; }
        public int ProviderId { get; set; }
        public virtual Partners.ProvidersModel Provider { get; set; }
        public int ProviderPnrStatusTypeId { get; set; }
        public virtual ConstDefinitions.ProviderPnrStatusTypesModel ProviderPnrStatusType { get; set; }
        public int ClientId { get; set; }
        public virtual Partners.ClientsModel Client { get; set; }
        public int ClientUserId { get; set; }
        public virtual Identities.UsersModel ClientUser { get; set; }
        /// <summary>
        /// A required int, so every request points at a proposal; the booking, forced purchase,
        /// temp request and client credit ids below are nullable, so a request can exist without
        /// them.
        /// </summary>
        public int RequestFlightProposalId { get; set; }
        public virtual Bookings.RequestFlightProposalsModel RequestFlightProposal { get; set; }
        public int? RequestFlightBookingId { get; set; }
        public virtual Bookings.RequestFlightBookingsModel RequestFlightBooking { get; set; }
        public int? RequestForcedPurchaseId { get; set; }
        public virtual Bookings.RequestForcedPurchaseModel RequestForcedPurchase { get; set; }
        /// <summary>
        /// A request has both this single TempRequestId link and the TempRequests collection, and
        /// TempRequestsModel carries its own nullable RequestId back to RequestsModel.
        /// </summary>
        public int? TempRequestId { get; set; }
        public virtual Bookings.TempRequestsModel TempRequest { get; set; }

        public int? ClientCreditId { get; set; }
        public virtual Partners.ClientCreditsModel ClientCredit { get; set; }
        public int ReqRouteCount { get; set; }
        public string MobNo { get; set; }
        public string TelNo { get; set; }
        public string EMail { get; set; }
        public string? ReservationID { get; set; }
        public string? ReservationIDEx { get; set; }
        public string? Reference { get; set; }
        public string? IssueReference { get; set; }
        public string? AlternativeIssueReference { get; set; }
        public string? ReservationNo { get; set; }
        public DateTime? RequestDateTime { get; set; }
        public DateTime? TimeLimit { get; set; }
        public string? Description { get; set; }
        public string? ErrorCode { get; set; }
        public string? ErrorMessage { get; set; }
        public string? EndUserMessageCode { get; set; }
        public string? EndUserMessage { get; set; }
        /// <summary>
        /// A nullable bool, so it has three states: true, false or null.
        /// </summary>
        public bool? IsFinancialCleared { get; set; }
        public string? FinancialDescription { get; set; }
        public int? RegUserId { get; set; }
        public virtual Identities.UsersModel RegUser { get; set; }
        /// <summary>
        /// There is no constructor, so both collections are null on a new instance until they are
        /// assigned or loaded.
        /// </summary>
        public virtual ICollection<RequestPassengersModel> RequestPassengers { get; set; }
        public virtual ICollection<TempRequestsModel> TempRequests { get; set; }
    }
}
