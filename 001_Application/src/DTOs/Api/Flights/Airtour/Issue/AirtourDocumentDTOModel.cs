/*
 * A passenger's travel document, with the expiry date and birth date kept as strings.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourDocumentDTOModel
    {
        public string DocNumber { get; set; }
        public string DocCountryCode { get; set; }
        public string DocHolderNationality { get; set; }
        public string DocTypeCode { get; set; }
        public string ExpireDate { get; set; }
        public string BirthDate { get; set; }
        /// <summary>
        /// These nullable fields sit beside similar required ones, such as DocType next to
        /// DocTypeCode, and are kept apart from them.
        /// </summary>
        public string? DocType { get; set; }
        public string? DocID { get; set; }
        public string? DocIssueCountry { get; set; }
        public string? Nationality { get; set; }
    }
}
