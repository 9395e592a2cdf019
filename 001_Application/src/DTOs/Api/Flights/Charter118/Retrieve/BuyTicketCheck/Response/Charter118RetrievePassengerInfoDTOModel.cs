/*
 * Describes one passenger on a checked ticket, every field a string: age and sex with their Ref
 * fields, serial, nationality, ID card, names, birth date, passport details and two statuses.
 */
namespace Application.DTOs.Api.Flights.Charter118.Retrieve.BuyTicketCheck.Response
{
    public class Charter118RetrievePassengerInfoDTOModel
    {
        public string? age { get; set; }
        public string? ageRef { get; set; }
        public string? serial { get; set; }
        public string? nationalityID { get; set; }
        public string? nationality { get; set; }
        public string? idCard { get; set; }
        public string? name { get; set; }
        public string? fname { get; set; }
        public string? enName { get; set; }
        public string? enFname { get; set; }
        public string? sex { get; set; }
        public string? sexRef { get; set; }
        public string? dBirth { get; set; }
        public string? passport { get; set; }
        public string? passportFrom { get; set; }
        public string? passportExpire { get; set; }
        /// <summary>
        /// status and statusB are separate strings, and this type does not link them.
        /// </summary>
        public string? status { get; set; }
        public string? statusB { get; set; }
    }
}
