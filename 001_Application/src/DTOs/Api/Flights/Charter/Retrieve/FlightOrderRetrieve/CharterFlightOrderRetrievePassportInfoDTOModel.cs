/*
 * A passport number, issuing country and expiry date for a passenger on a retrieved charter order.
 */
namespace Application.DTOs.Api.Flights.Charter.Retrieve.FlightOrderRetrieve
{
    public class CharterFlightOrderRetrievePassportInfoDTOModel
    {
        #region DTO Properties
        public string Number { get; set; }
        public string IssueCountry { get; set; }
        /// <summary>
        /// A DateTime here, while the IATI passport classes keep End_Date as an unparsed string.
        /// </summary>
        public DateTime ExpiryDate { get; set; }
        #endregion
    }
}
