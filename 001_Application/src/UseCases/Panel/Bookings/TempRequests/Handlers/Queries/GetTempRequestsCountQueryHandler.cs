/*
 * Counts every temp request and returns the number in a successful result.
 */
using Application.Contracts.Persistence.Shared;
using Application.Objects.Panel;
using Application.UseCases.Panel.Bookings.TempRequests.Queries;
using Domain.Models.Bookings;

namespace Application.UseCases.Panel.Bookings.TempRequests.Handlers.Queries
{
	public class GetTempRequestsCountQueryHandler : IRequestHandler<GetTempRequestsCountQuery, SysResult<long>>
	{
		private readonly IRepository<TempRequestsModel> _repository;

		public GetTempRequestsCountQueryHandler(IRepository<TempRequestsModel> repository)
		{
			_repository = repository;
		}

		public async Task<SysResult<long>> Handle(GetTempRequestsCountQuery request, CancellationToken cancellationToken)
		{
			// No filter is applied, so the count covers all rows the repository exposes.
			var filteredData = _repository.
				SelectAllAsQuerable();

			var count = await _repository
				.CountAsync(filteredData);

			return new SysResult<long>()
			{
				IsSuccess = true,
				Message = SharedResources.InformationFetchedSuccessfully,
				Value = count
			};
		}
	}
}
