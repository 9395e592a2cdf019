/*
 * Contact details: email and mobile, with an optional person name and address.
 */
namespace Application.DTOs.Api.Flights.Airtour.Issue
{
    public class AirtourContactInfoDTOModel
    {
        public string Email { get; set; }
        public AirtourMobileDTOModel Mobile { get; set; }
        public AirtourPersonNameDTOModel? PersonName { get; set; }
        public AirtourAddressDTOModel? Address { get; set; }
    }
}
