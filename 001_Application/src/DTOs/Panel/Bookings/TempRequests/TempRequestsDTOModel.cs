/*
 * A full temp request as shown in the panel: registration and modification times as strings,
 * status, route, provider and client with their currency ids and codes, passenger counts, stop
 * counts, trip type, creation method, error, refund and extra-service comments, and nested
 * general, itinerary, price and passenger sections.
 */
namespace Application.DTOs.Panel.Bookings.TempRequests
{
    public class TempRequestsDTOModel
    {
        public int Id { get; set; }
        public string RegUserFullName { get; set; } = null!;
        public int? RequestId { get; set; }
        /// <summary>
        /// A null! on a string? is plain null, so this may be absent.
        /// </summary>
        public string? RequestStatusTypeName { get; set; } = null!;
        public int RequestStatusTypeId { get; set; }
        public string RegDateTime { get; set; } = null!;
        public string? System { get; set; } = null!;        
        public string RouteString { get; set; } = null!;
        public string? ModDateTime { get; set; } = null!;
        public string ProviderName { get; set; } = null!;
        public int ProviderId { get; set; }
        public int ClientId { get; set; }
        public string ClientName { get; set; } = null!;
        public int AdultCount { get; set; }
        public int ChildCount { get; set; }
        public int InfantCount { get; set; }
        public int ProviderCurrencyId { get; set; }
        public string ProviderCurrencyCode { get; set; } = null!;
        public int ClientCurrencyId { get; set; }
        public string ClientCurrencyCode { get; set; } = null!;
        /// <summary>
        /// InboundStopCount is nullable but OutboundStopCount is not, so only the inbound count can
        /// be absent.
        /// </summary>
        public int? InboundStopCount { get; set; }
        public int OutboundStopCount { get; set; }
        public int TripTypeId { get; set; }
        public string TripTypeName { get; set; } = null!;
        /// <summary>
        /// These two flags are stored beside the currency ids and codes; nothing here derives them
        /// from those values.
        /// </summary>
        public bool ClientCurrencyIsBiggerThanLira { get; set; }
        public bool ProviderCurrencyIsBiggerThanLira { get; set; }
        public int RequestCreationMethodTypeId { get; set; }
        public string? ErrorMessage { get; set; } = null!;
        public string? RefundComment { get; set; }
        public string? ExtraServiceComment { get; set; }
        public TempRequestGeneralInformationDTOModel GeneralInformation { get; set; } = null!;
        public List<TempRequestItineraryInfoDTOModel> ItineraryInfo { get; set; } = null!;
        public TempRequestPriceDetailsDTOModel PriceDetails { get; set; } = null!;
        public List<TempRequestPassengersInformationDTOModel> PassengerInformation { get; set; } = null!;
    }
}
