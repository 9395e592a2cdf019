/*
 * Holds a request record that shares many fields with RequestsModel: client user, client, trip
 * type, request type, creation method, flight type and provider lookups, plus passenger counts. It
 * adds provider and client currencies with optional exchange rates and stop counts. General
 * information, itinerary, prices and passengers are stored as JSON text sections, and the record
 * can be linked to a RequestsModel through the nullable RequestId.
 */
using Domain.Models.ConstDefinitions;
using Domain.Models.Partners;
using MongoDB.Bson;

namespace Domain.Models.Bookings
{
    public class TempRequestsModel : Base.ModifyDateTimeWithUserModel, Contracts.IEntity
    {
        public int ClientUserId { get; set; }
        public virtual Identities.UsersModel ClientUser { get; set; }

        public int Client_ReferenceId { get; set; }
        public string Client_ReferenceTitle { get; set; }
        public bool IsInternational { get; set; }
        public int AdultCount { get; set; }
        public int ChildCount { get; set; }
        public int InfantCount { get; set; }
        public int TripTypeId { get; set; }
        public virtual ConstDefinitions.TripTypesModel TripType { get; set; }
        public int RequestTypeId { get; set; }
        public virtual ConstDefinitions.RequestTypesModel RequestType { get; set; }
        public int RequestCreationMethodTypeId { get; set; }
        public virtual ConstDefinitions.RequestCreationMethodTypesModel RequestCreationMethodType { get; set; }
        public int FlightTypeId { get; set; }
        public virtual ConstDefinitions.FlightTypesModel FlightType { get; set; }
        public int ClientId { get; set; }
        public virtual Partners.ClientsModel Client { get; set; }

        public int ProviderId { get; set; }
        public virtual Partners.ProvidersModel Provider { get; set; }
        public int ProviderCurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel ProviderCurrency { get; set; }
        public decimal? ProviderExchangeRate { get; set; }
        public int ClientCurrencyId { get; set; }
        public virtual VairableDefinitions.CurrenciesModel ClientCurrency { get; set; }
        public decimal? ClientExchangeRate { get; set; }
        public int OutboundStopCount { get; set; }
        /// <summary>
        /// The outbound stop count is required but the inbound one is nullable, so InboundStopCount
        /// can stay null when there is no inbound leg.
        /// </summary>
        public int? InboundStopCount { get; set; }
        /// <summary>
        /// Each section is opaque JSON text whose shape is set wherever it is serialised. The
        /// matching _IsChanged flag is a separate bool that nothing in this class keeps in step
        /// with the text.
        /// </summary>
        public string GeneralInformation_JSON { get; set; }
        public bool GeneralInformation_IsChanged { get; set; }
        public string ItineraryInfo_JSON { get; set; }
        public bool ItineraryInfo_IsChanged { get; set; }
        public string PriceDetails_JSON { get; set; }
        public bool PriceDetails_IsChanged { get; set; }
        public string PassengerInfo_JSON { get; set; }
        public bool PassengerInfo_IsChanged { get; set; }
        public int? RequestId { get; set; }
        public virtual RequestsModel Request { get; set; }
    }
}
