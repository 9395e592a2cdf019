/*
 * An airline code paired with its display name, used by both the search and the retrieve charter
 * models.
 */
namespace Application.DTOs.Api.Flights.Charter.Shared
{
    public class CharterAirlineDTOModel
    {
        #region DTO Properties
        public string Code { get; set; }
        public string Name { get; set; }
        #endregion
    }
}
