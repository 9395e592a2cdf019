/*
 * Asks for payment of one basket in a given currency and language code, with an optional billing
 * form and a flag for whether mailing is allowed, which reads as false when unset.
 */
namespace Application.DTOs.Api.Flights.Turna.Issue.Payment
{
    public class TurnaPaymentRequestDTOModel
    {
        public int BasketId { get; set; }
        public string? Currency { get; set; }
        public TurnaBillingFormDTOModel? BillingForm { get; set; }
        public bool IsMailingAllowed { get; set; }
        public string? LanguageCode { get; set; }
    }
}
