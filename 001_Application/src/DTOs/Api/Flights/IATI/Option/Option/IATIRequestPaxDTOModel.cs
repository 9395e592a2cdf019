/*
 * Passenger as sent in an IATI option request: names plus identity info, with no id or ticket
 * fields.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIRequestPaxDTOModel
    {
        #region DTO Properties
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public IATIIdentityInfoDTOModel Identity_Info {get; set;}
        #endregion
    }
}
