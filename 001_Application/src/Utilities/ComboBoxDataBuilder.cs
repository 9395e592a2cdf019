/*
 * Builds one page of id/text/group items for a combo-box request from either an in-memory list or
 * a queryable source. The caller's selector expressions are reduced to property names, which drive
 * both a dynamic LINQ text search on the value property and a reflection projection. The total is
 * counted on the filtered source, through IQueryExecuter when one was given or with a synchronous
 * Count otherwise, and decides the "more" flag. The request-only constructor leaves the source
 * null, so only EmptyResponse works on such an instance.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Application.Utilities
{
    public class ComboBoxDataBuilder<TViewModel>
        where TViewModel : class
    {
        private readonly IQueryExecuter _queryExecuter;
        private IQueryable<TViewModel> _itemSoruce { get; set; }
        private ComboBoxDataRequest _comboBoxDataRequest { get; }

        public ComboBoxDataBuilder(List<TViewModel> itemSoruce, ComboBoxDataRequest comboBoxDataRequest)
        {
            _itemSoruce = itemSoruce.AsQueryable();
            _comboBoxDataRequest = comboBoxDataRequest;
        }

        public ComboBoxDataBuilder(ComboBoxDataRequest comboBoxDataRequest)
        {
            _comboBoxDataRequest = comboBoxDataRequest;
        }

        public ComboBoxDataBuilder(IQueryExecuter queryExecuter, IQueryable<TViewModel> itemSoruce, ComboBoxDataRequest comboBoxDataRequest)
        {
            _queryExecuter = queryExecuter;
            _itemSoruce = itemSoruce;
            _comboBoxDataRequest = comboBoxDataRequest;
        }

        public async Task<ComboBoxDataResponse> ExecuteQuery(Expression<Func<TViewModel, object>> keySelector, Expression<Func<TViewModel, object>> valueSelector, Expression<Func<TViewModel, object>> groupKeySelector)
        {
            // Accepts a plain member access (x => x.Name) or one wrapped in a conversion, which a
            // value-type property gets when boxed to object (x => x.Id becomes Convert(x.Id)); any
            // other body shape throws.
            var keyProperty = ((keySelector.Body as MemberExpression ?? ((UnaryExpression)keySelector.Body).Operand as MemberExpression)).Member.Name;
            var valueProperty = ((valueSelector.Body as MemberExpression ?? ((UnaryExpression)valueSelector.Body).Operand as MemberExpression)).Member.Name;
            var groupKeyProperty = groupKeySelector != null ? ((groupKeySelector.Body as MemberExpression ?? ((UnaryExpression)groupKeySelector.Body).Operand as MemberExpression)).Member.Name : null;

            // Page numbers are one-based and arrive as strings, so a non-numeric page throws
            // FormatException.
            int pageNumber = int.Parse(_comboBoxDataRequest.page);
            int pageSize = System.Convert.ToInt32(_comboBoxDataRequest.pageSize);

            // For example, page 3 with pageSize 10 gives skip 20, so items 21 to 30 are returned.
            int skip = (pageNumber - 1) * pageSize;

            // The search builds a dynamic LINQ string such as "Name.Contains(@0)" with the search
            // text passed as a parameter, so the value property must have a Contains method taking
            // that text.
            var _itemSoruceFiltered = string.IsNullOrWhiteSpace(_comboBoxDataRequest.searchValue) ? _itemSoruce.AsQueryable()
                    : _itemSoruce.Where(valueProperty + ".Contains(@0)", _comboBoxDataRequest.searchValue).AsQueryable();

            var result = await _itemSoruceFiltered
                    .Select(x => new
                    {
                        id = x.GetType().GetProperty(keyProperty).GetValue(x, null),
                        text = x.GetType().GetProperty(valueProperty).GetValue(x, null),
                        groupKey = groupKeyProperty != null ? x.GetType().GetProperty(groupKeyProperty).GetValue(x, null) : null
                    })
                    .Skip(skip)
                    .Take(pageSize)
                    .ToDynamicListAsync();

            // The count covers the whole filtered source rather than the page, which is what the
            // "more" flag needs.
            int recordTotal = _queryExecuter != null ? await _queryExecuter.CountAsync(_itemSoruceFiltered) : _itemSoruceFiltered.Count();
            // With skip 20 and pageSize 10, a total of 35 gives more = true (30 < 35), while a
            // total of 30 gives false.
            bool hasMore = skip + pageSize < recordTotal;

            return new ComboBoxDataResponse { results = result, pagination = new { more = hasMore } };
        }

        public ComboBoxDataResponse EmptyResponse()
        {
            return new ComboBoxDataResponse { results = new List<object>(), pagination = new { more = false } };
        }
    }
}
