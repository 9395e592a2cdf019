/*
 * Adds a registration time, plus an optional last-modified time and user, so a row that was never
 * modified is allowed.
 */
using Domain.Models.Identities;

namespace Domain.Models.Base
{
    public class ModifyDateTimeWithUserModel : IdentifierModel
    {
        public DateTime RegDateTime { get; set; }
        public DateTime? ModDateTime { get; set; }
        public int? ModUserId { get; set; }
        public virtual UsersModel ModUser { get; set; }
    }
}
