/*
 * Updates one currency's exchange rate and logs the old and new rate in a change-history row, with
 * both steps running inside one read-committed transaction delegate. The handler loads the
 * currency by id and rejects a missing row or a zero input value with a business-logic exception.
 * It then converts the input through ExchangeRateCalculator, stamps the modification time and
 * user, saves, and adds the history row.
 */
using Application.Contracts.Persistence.Shared;
using Application.Exceptions.Panel;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.VairableDefinitions.Currencies.Commands;
using Application.Utilities;
using Domain.Enums;
using Domain.Models.Base;
using Domain.Models.VairableDefinitions;
using MediatR;
using System;
using System.Data;

namespace Application.UseCases.Panel.VairableDefinitions.Currencies.Handlers.Commands
{
    public class UpdateCurrenciesCommandHandler : IRequestHandler<UpdateCurrenciesCommand, SysResult>
    {
        private readonly IRepository<CurrenciesModel> _currencyRepository;
        private readonly IRepository<CurrencyChangeHistoriesModel> _currencyChangeHistoriesRepository;
        private readonly ITransactionHandler _transactionHandler;

        public UpdateCurrenciesCommandHandler(
            IRepository<CurrenciesModel> currencyRepository,
            ITransactionHandler transactionHandler,
            IRepository<CurrencyChangeHistoriesModel> currencyChangeHistoriesRepository)
        {
            _currencyRepository = currencyRepository;
            _transactionHandler = transactionHandler;
            _currencyChangeHistoriesRepository = currencyChangeHistoriesRepository;
        }

        public async Task<SysResult> Handle(UpdateCurrenciesCommand request, CancellationToken cancellationToken)
        {
            await _transactionHandler.ExecuteAsync(IsolationLevel.ReadCommitted,
                async () =>
                {
                    var data = await _currencyRepository.SingleOrDefaultAsync(c => c.Id == request.viewModel.Id);
                    if (data == null)
                    {
                        throw new BusinessLogicErrorException(SharedResources.DataWasNotFound);
                    }

                    // Only exactly zero is rejected, and this check runs after the lookup, so a
                    // missing id is reported first even when the value is also zero.
                    if (request.viewModel.CurrencyValue == 0)
                    {
                        throw new BusinessLogicErrorException(SharedResources.InvaildExchangeRate);
                    }

                    // The previous rate is captured before it is overwritten, so the history row
                    // can hold both values.
                    decimal oldExcangeRate = data.ExchangeRate;

                    // The row's Id is cast directly to CurrencyType, which ties currency ids to
                    // that enum's values; the stored rate is the calculator's output from the
                    // input and the IsBiggerThanLira flag, not the raw input.
                    data.ExchangeRate = ExchangeRateCalculator.Calculate((CurrencyType)data.Id, data.IsBiggerThanLira, request.viewModel.CurrencyValue);


                    // Modification times are stored in UTC.
                    data.ModDateTime = DateTime.UtcNow;
                    data.ModUserId = request.CurrentUserId;

                    _currencyRepository.Update(data);
                    // Each repository is saved separately, first the currency and then the history
                    // row; the history's NewExchangeRate reads the rate already assigned to data.
                    await _currencyRepository.SaveChangesAsync();

                    // The history row takes its own UtcNow, so its time can differ slightly from
                    // the currency's ModDateTime.
                    await _currencyChangeHistoriesRepository.AddAsync(new CurrencyChangeHistoriesModel
                    {
                        ModDateTime = DateTime.UtcNow,
                        CurrencyId = data.Id,
                        ModUserId = request.CurrentUserId,
                        OldExchangeRate = oldExcangeRate,
                        NewExchangeRate = data.ExchangeRate,
                    });
                    await _currencyChangeHistoriesRepository.SaveChangesAsync();
                });

            // The success result carries no Value; it is built only after ExecuteAsync has
            // completed.
            return new SysResult { IsSuccess = true, Message = SharedResources.InformationWasSuccessfullyRecorded };
        }
    }
}
