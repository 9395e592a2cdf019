/*
 * One recorded change of a currency exchange rate, with the old and new values, the time of the
 * change and the user who made it.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;
using Domain.Models.Identities;

namespace Domain.Models.VairableDefinitions;

public class CurrencyChangeHistoriesModel : IdentifierModel, IEntity
{
    public decimal OldExchangeRate { get; set; }
    public decimal NewExchangeRate { get; set; }
    public DateTime ModDateTime { get; set; }

    public int CurrencyId { get; set; }
    public virtual CurrenciesModel Currency { get; set; }

    public int ModUserId { get; set; }
    public virtual UsersModel ModUser { get; set; }
}
