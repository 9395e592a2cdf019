/*
 * The option request body, which has the same fields as the book request: a fare detail key, the
 * contact, the passengers, offers and notes as strings, and an Accept_Pending flag.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.Option
{
    public class IATIOptionRequestDTOModel
    {
        #region Private Variables
        #endregion

        #region DTO Properties
        public string Fare_Detail_Key { get; set; }
        public IATIContactDTOModel Contact { get; set; }
        public List<IATIRequestPaxDTOModel> Pax_List { get; set; }
        public string Offers { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Starts as false unless a caller sets it.
        /// </summary>
        public bool Accept_Pending { get; set; } = false;
        #endregion
    }
}
