/*
 * One traveler: name, phone, contact details, document, reference number, birth date, passenger
 * type, gender, and e-ticket entries.
 */
using System.Collections.Generic;

namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourTravelerInfoDTOModel
    {
        public AirtourPersonNameDTOModel PersonName { get; set; }
        public AirtourTelephoneDTOModel Telephone { get; set; }
        public AirtourContactInfoDTOModel ContactInfo { get; set; }
        public AirtourDocumentDTOModel Document { get; set; }
        public AirtourTravelerRefNumberDTOModel TravelerRefNumber { get; set; }
        /// <summary>
        /// This BirthDate is a string kept apart from the BirthDate in Document.
        /// </summary>
        public string BirthDate { get; set; }
        public string PassengerTypeCode { get; set; }
        public string Gender { get; set; }
        public List<AirtourETicketInfosDTOModel> ETicketInfos { get; set; }
    }
}
