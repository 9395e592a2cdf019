/*
 * Panel helper that fills a SysResult with combo box data for entity type T. It uses expressions
 * to pick each item's key and value, plus an optional group key that defaults to null.
 */
using Application.Objects.Panel;
using System;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Utilities.Panel
{
    public interface IComboBoxDataCreator
    {
        public Task<SysResult> GetComboBoxData<T>(SysResult result, ComboBoxDataRequest request, Expression<Func<T, object>> _key, Expression<Func<T, object>> _value, Expression<Func<T, object>> _groupKey = null) where T : class;
    }
}
