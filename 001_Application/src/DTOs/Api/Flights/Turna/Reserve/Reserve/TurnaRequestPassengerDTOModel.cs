/*
 * One passenger as sent in a reserve request. It carries identity, contact and passport details, a
 * selected package and a selected return package, and the passenger's ticket links.
 */
using System;
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaRequestPassengerDTOModel
    {
        public int Type { get; set; }
        public int Gender { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public TurnaCitizenshipDTOModel Citizenship { get; set; }
        public string Nationality { get; set; }
        public string PassportNo { get; set; }
        /// <summary>
        /// Both dates are non-nullable DateTime, so an unset value is DateTime.MinValue rather than
        /// null, even when HasIndefinitePassport is true.
        /// </summary>
        public DateTime PassportExpireDate { get; set; }
        public DateTime BirthDate { get; set; }
        public bool IsContact { get; set; }
        public bool HasIndefinitePassport { get; set; }
        public bool IsRefundInsuranceSelected { get; set; }
        public TurnaRequestFlightPackageDTOModel SelectedFlightPackage { get; set; }
        public TurnaRequestFlightPackageDTOModel SelectedReturnFlightPackage { get; set; }
        public List<TurnaPassengerTicketDTOModel> PassengerTickets { get; set; }
    }
}
