/*
 * Asks for providers as grouped combo-box items, optionally leaving out multi-currency providers
 * (off by default).
 */
using MediatR;
using Application.Objects.Panel;

namespace Application.UseCases.Panel.Partners.Providers.Queries
{
    public class GetProvidersForComboBoxQuery : IRequest<SysResult<List<ComboBoxItemGroups>>>
    {
        public bool IsExcludeMultiCurrencyProvider { get; set; } = false;
    }
}
