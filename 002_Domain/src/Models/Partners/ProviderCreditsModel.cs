/*
 * One credit entry for a provider, with a change time, an amount, an exchange rate held as an
 * integer, and a comment.
 */
using Domain.Models.Base;
using Domain.Models.Contracts;

namespace Domain.Models.Partners;

public class ProviderCreditsModel : ModifyDateTimeWithUserModel, IEntity
{
    public int ProviderId { get; set; }
    public virtual ProvidersModel Provider { get; set; }

    public DateTime ChangeDateTime { get; set; }
    public decimal Amount { get; set; }
    public int ExchangeRate { get; set; }

    public string Comment { get; set; }

}
