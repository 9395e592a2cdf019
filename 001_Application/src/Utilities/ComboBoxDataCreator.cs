/*
 * Turns a SysResult's Value into a combo-box page in place and returns the same SysResult. A null
 * Value becomes an empty response, a generic List is paged in memory, and any other value is cast
 * to IQueryable<T> and counted through the injected query executer.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Application.Utilities
{
    public class ComboBoxDataCreator : IComboBoxDataCreator, IScoped
    {
        private readonly IQueryExecuter _queryExecuter;

        public ComboBoxDataCreator(IQueryExecuter queryExecuter)
        {
            _queryExecuter = queryExecuter;
        }

        public async Task<SysResult> GetComboBoxData<T>(SysResult result, ComboBoxDataRequest request, Expression<Func<T, object>> _key, Expression<Func<T, object>> _value, Expression<Func<T, object>> _groupKey = null) where T : class
        {
            if (result.Value == null)
            {
                var EmptyResponse = new ComboBoxDataBuilder<T>(request);
                result.Value = EmptyResponse.EmptyResponse();
            }
            else
            {
                // The check matches any List<...> by its type name, so the cast below throws
                // InvalidCastException when the list's element type is not T.
                if (result.Value.GetType().ToString().StartsWith("System.Collections.Generic.List"))
                {
                    var Response = new ComboBoxDataBuilder<T>((List<T>)result.Value, request);
                    result.Value = await Response.ExecuteQuery(_key, _value, _groupKey);
                }
                else
                {
                    // A Value that is neither a List nor an IQueryable<T> throws
                    // InvalidCastException here.
                    var Response = new ComboBoxDataBuilder<T>(_queryExecuter, (IQueryable<T>)result.Value, request);
                    result.Value = await Response.ExecuteQuery(_key, _value, _groupKey);
                }
            }
            return result;
        }
    }
}
