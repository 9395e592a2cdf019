/*
 * Serves DataTables-style server-side table requests. ExecuteQuery counts the full source, applies
 * an optional text search on one resolved property path, orders by the requested column index,
 * takes the Start/Length page, and copies each row's selected properties into an ExpandoObject.
 * SelectColumn must run first, because it fills the column list used for ordering and the
 * properties copied into rows. With the Queryable execute type, counting and listing go through
 * IQueryExecuter, so that type needs the executer constructor; the request-only constructor is for
 * EmptyResponse.
 */
using Application.Contracts.Persistence.Shared;
using Application.Enums.Panel;
using Application.Objects.Panel;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Reflection;
using System.Threading.Tasks;

namespace Application.Utilities
{
    public class DataTableBulider<TViewModel>
        where TViewModel : class
    {
        private readonly IQueryExecuter _queryExecuter;
        private IQueryable<TViewModel> ItemSoruce { get; set; }
        private List<string> TableColumns { get; set; }
        private DataTableRequest DataTableRequest { get; }
        private List<PropertyInfo> ListPropertyInfo { get; }

        public DataTableBulider(List<TViewModel> itemSoruce, DataTableRequest dataTableRequest)
        {
            ItemSoruce = itemSoruce.AsQueryable();
            ListPropertyInfo = new List<PropertyInfo>();
            DataTableRequest = dataTableRequest;
        }
        public DataTableBulider(IQueryExecuter queryExecuter, IQueryable<TViewModel> itemSoruce, DataTableRequest dataTableRequest)
        {
            _queryExecuter = queryExecuter;
            ItemSoruce = itemSoruce;
            ListPropertyInfo = new List<PropertyInfo>();
            DataTableRequest = dataTableRequest;
        }
        public DataTableBulider(DataTableRequest dataTableRequest)
        {
            DataTableRequest = dataTableRequest;
        }
        private IQueryable<TViewModel> Search()
        {
            if (!string.IsNullOrEmpty(DataTableRequest.search.value))
            {
                // Only property names resolved against TViewModel reach the dynamic expression, so
                // an unknown search column raises ArgumentException instead of reaching the
                // parser.
                string searchProperty = ResolvePropertyPath(DataTableRequest.SearchWith);
                if (searchProperty == null)
                {
                    throw new ArgumentException("Unknown search column.", nameof(DataTableRequest.SearchWith));
                }
                // Calling ToString lets numeric or date columns be searched as text, and the
                // parsing config permits ToString on object-typed members.
                return ItemSoruce.Where(new ParsingConfig { AllowEqualsAndToStringMethodsOnObject = true }, searchProperty + ".ToString().Contains(@0)", DataTableRequest.search.value).AsQueryable();
            }
            else
            {
                return ItemSoruce.AsQueryable();
            }
        }
        private static string ResolvePropertyPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }
            var type = typeof(TViewModel);
            var names = new List<string>();
            // For example, "customer.name" resolves case-insensitively to "Customer.Name" by
            // walking into each property's type in turn.
            foreach (var segment in path.Split('.'))
            {
                var property = type.GetProperty(segment.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null)
                {
                    return null;
                }
                names.Add(property.Name);
                type = property.PropertyType;
            }
            return string.Join(".", names);
        }
        private IQueryable<TViewModel> ColumnOrder()
        {
            // Only the first order entry is used.
            if (DataTableRequest.order == null || string.IsNullOrEmpty(DataTableRequest.order[0].column))
            {
                return ItemSoruce;
            }
            // The column index points into the list given to SelectColumn; with columns [Id, Name,
            // Date], column "2" and dir "desc" order by "Date descending".
            int columnOrderIndex = System.Convert.ToInt32(DataTableRequest.order[0].column);
            if (DataTableRequest.order[0].dir == "desc")
            {
                return ItemSoruce.OrderBy(TableColumns[columnOrderIndex] + " descending");
            }
            return ItemSoruce.OrderBy(TableColumns[columnOrderIndex]);
        }

        public void SelectColumn(List<string> columnName)
        {
            TableColumns = columnName.ToList();
            foreach (var item in TableColumns)
            {
                // Matching here is exact and case-sensitive, and Single throws when no property
                // has the given name.
                PropertyInfo propertyInfos = typeof(TViewModel).GetProperties().Single(c => c.Name == item);
                ListPropertyInfo.Add(propertyInfos);
            }
        }
        public async Task<DataTableResponse> ExecuteQuery(DataTableBuliderExecuteType executeType)
        {
            // The total is counted before the search is applied, so recordsTotal is the unfiltered
            // count.
            int recordTotal = executeType == DataTableBuliderExecuteType.Queryable ? await _queryExecuter.CountAsync(ItemSoruce) : ItemSoruce.Count();
            // Search runs before ordering, and ordering before paging, so the page is taken from
            // the searched, sorted rows.
            ItemSoruce = Search();
            ItemSoruce = ColumnOrder();
            // For example, Start 20 with Length 10 returns rows 21 to 30 of the sorted result.
            List<TViewModel> model = executeType == DataTableBuliderExecuteType.Queryable ? await _queryExecuter.ToListAsync(ItemSoruce.Skip(DataTableRequest.Start).Take(DataTableRequest.Length)) : ItemSoruce.Skip(DataTableRequest.Start).Take(DataTableRequest.Length).ToList();
            List<object> rows = new List<object>();
            foreach (var item in model)
            {
                dynamic propertyvalue = new ExpandoObject();
                foreach (var property in ListPropertyInfo)
                {
                    // Null values become empty strings, so no cell in a row is null.
                    if (property.GetValue(item) != null)
                    {
                        ((IDictionary<string, object>)propertyvalue)[property.Name] = property.GetValue(item);
                    }
                    else
                    {
                        ((IDictionary<string, object>)propertyvalue)[property.Name] = string.Empty;
                    }
                }
                rows.Add(propertyvalue);
            }
            DataTableResponse response = new DataTableResponse
            {
                draw = DataTableRequest.Draw + 1,
                recordsTotal = recordTotal,
                recordsFiltered = executeType == DataTableBuliderExecuteType.Queryable ? await _queryExecuter.CountAsync(ItemSoruce) : ItemSoruce.Count(),
                data = rows
            };
            return response;
        }
        /// <summary>
        /// recordsTotal and recordsFiltered are zero, and draw is still the request's Draw plus
        /// one, as in ExecuteQuery.
        /// </summary>
        public DataTableResponse EmptyResponse()
        {
            DataTableResponse response = new DataTableResponse
            {
                draw = DataTableRequest.Draw + 1,
                recordsTotal = 0,
                recordsFiltered = 0,
                data = new List<object>()
            };
            return response;
        }
    }
}
