/*
 * Top-level reserve request with a basket id, passengers, language, currency and four bool
 * options.
 */
using System.Collections.Generic;
namespace Application.DTOs.Api.Flights.Turna.Reserve.Reserve
{
    public class TurnaReserveRequestDTOModel
    {
        /// <summary>
        /// A plain int, while both response models carry BasketId as int?, so copying one in needs
        /// a null check.
        /// </summary>
        public int BasketId { get; set; }
        public List<TurnaRequestPassengerDTOModel> Passengers { get; set; }
        public string Language { get; set; }
        public string Currency { get; set; }
        public bool SendNotification { get; set; }
        public bool IncludeCIPService { get; set; }
        public bool InsuranceSelected { get; set; }
        public bool IsModification { get; set; }
    }
}
