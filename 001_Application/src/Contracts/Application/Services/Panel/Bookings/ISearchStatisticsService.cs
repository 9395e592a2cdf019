/*
 * Panel contract that reads search statistics for the given filters, with the result wrapped in a
 * SysResult.
 */
using Application.DTOs.Panel.Bookings;
using Application.Objects.Panel;
using System.Threading.Tasks;

namespace Application.Contracts.Application.Services.Panel.Bookings
{
    public interface ISearchStatisticsService
    {
        public Task<SysResult> Read(SearchStatisticsRequetFiltersDTOModel filterParams);
    }
}
