/*
 * Holds the reservation reply's forceInput block: one int per passenger input, such as
 * nationality, birthdays, sex, passport expiry, email and ruleField; this type gives the values no
 * further meaning.
 */
namespace Application.DTOs.Api.Flights.Charter118.Reserve.Reservation.Response
{
    public class Charter118ForceInputDTOModel
    {
        public int nationality { get; set; }
        public int child_birthday { get; set; }
        public int adult_birthday { get; set; }
        public int child_sex { get; set; }
        public int inf_sex { get; set; }
        public int passport_expire { get; set; }
        public int code_melli { get; set; }
        public int en_pass_fa { get; set; }
        public int en_pass_en { get; set; }
        public int email { get; set; }
        public int inner { get; set; }
        public int ruleField { get; set; }
    }
    }
