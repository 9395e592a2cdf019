/*
 * One entry of a currency's change log, holding the old and new applied rates, the time and the
 * editor's name as display text.
 */
namespace Application.DTOs.Panel.VairableDefinitions
{
    public class CurrencyChangeHistoriesDTOModel
    {
        public int Id { get; set; }
        public string NewAppliedCurrencyValue { get; set; }
        public string OldAppliedCurrencyValue { get; set; }
        public string ModDateTime { get; set; }
        public string ModUserFullName { get; set; }
        public string CurrencyName { get; set; }
    }
}
