/*
 * One passenger as returned after reserving. It carries ids and sequence number, basket id, type
 * and gender codes, name, dates and contact as strings, and the chosen packages in full detail.
 */
using System;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaResponsePassengerDTOModel
    {
        public int Id { get; set; }
        public int SequenceNo { get; set; }
        public int BasketId { get; set; }
        public int Type { get; set; }
        public int Gender { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// BirthDate and PassportValidDate are strings here, unlike the request's DateTime fields,
        /// so they need parsing before any date math.
        /// </summary>
        public string BirthDate { get; set; }
        public string PassportNo { get; set; }
        public string PassportValidDate { get; set; }
        public string Nationality { get; set; }
        public string MobilePhoneNumber { get; set; }
        public string Email { get; set; }
        public bool IsContact { get; set; }
        public string IdentityNo { get; set; }
        public TurnaPackageDetailDTOModel SelectedFlightPackage { get; set; }
        public TurnaPackageDetailDTOModel SelectedReturnFlightPackage { get; set; }
    }
}
