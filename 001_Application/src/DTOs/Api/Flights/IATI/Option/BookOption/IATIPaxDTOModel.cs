/*
 * One passenger in an IATI booking option: a numeric id, names, nested identity info, and a ticket
 * number with a ticket message string.
 */
namespace Application.DTOs.Api.Flights.IATI.Option.BookOption
{
    public class IATIPaxDTOModel
    {
        public int Pax_Id { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        public IATIIdentityInfoDTOModel Identity_Info { get; set; }
        public string Ticket_Number { get; set; }
        public string Ticket_Message { get; set; }
    }
}
