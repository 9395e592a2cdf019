/*
 * Converts the payload of a SysResult into a grid response. GetGridData picks a
 * DataTableBulider<T> mode from what result.Value holds, narrows it to the requested columns and
 * executes it. It then writes the response back into the same SysResult instance and returns it.
 */
using Application.Contracts.Application.Utilities.Panel;
using Application.Contracts.Common;
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Extentions.Panel;
using Application.Objects.Panel;
using System.Linq;

namespace Application.Utilities
{
    public class DataTableCreator : IDataTableCreator,IScoped
    {
        private readonly IQueryExecuter _queryExecuter;
        public DataTableCreator(IQueryExecuter queryExecuter)
        {
            _queryExecuter = queryExecuter;
        }
        public async Task<SysResult> GetGridData<T>(SysResult result, DataTableRequest request) where T : class
        {
            // A missing payload still produces an empty grid response, so Value is not left null.
            if (result.Value == null)
            {
                var dataTableBulider = new DataTableBulider<T>(request);
                result.Value = dataTableBulider.EmptyResponse();
            }
            else if (result.Value.GetType().ToString().StartsWith("System.Collections.Generic.List"))
            {
                var dataTableBulider = new DataTableBulider<T>((List<T>)result.Value, request);
                dataTableBulider.SelectColumn(request.RequestColumns);
                result.Value = await dataTableBulider.ExecuteQuery(DataTableBuliderExecuteType.List);
            }
            else
            {

                // Any other payload is cast to IQueryable<T>. Only this path passes the query
                // executer to the builder.
                var dataTableBulider = new DataTableBulider<T>(_queryExecuter, (IQueryable<T>)result.Value, request);
                dataTableBulider.SelectColumn(request.RequestColumns);
                result.Value = await dataTableBulider.ExecuteQuery(DataTableBuliderExecuteType.Queryable);
            }
            return result;
        }
    }
}
