/*
 * Passport serial and number, optional issue date and country codes, and a non-nullable expiry
 * date that reads as DateTime.MinValue when unset.
 */
namespace Application.DTOs.Api.Flights.Paximum.Reserve
{
    public class PaximumPassportInfoDTOModel
    {
        public string Serial { get; set; }
        public string Number { get; set; }
        public DateTime? IssueDate { get; set; }
        public DateTime ExpireDate { get; set; }
        public string? IssueCountryCode { get; set; }
        public string? CitizenshipCountryCode { get; set; }
    }
}
