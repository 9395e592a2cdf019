/*
 * Maps a proposal group's fare rule rows to the RequestFlightProposalGroupFareRules table. Each
 * row gets a generated int key, two money columns, an exchange-rate column and four foreign keys.
 * The group, age type and fare rule type keys are marked required. The currency key is an int
 * column without IsRequired, so its nullability follows the model property. Every link uses
 * Restrict, so no parent row can be deleted while fare rules still point at it.
 */
using Domain.Models.Bookings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings;

/// <summary>
/// Each referenced model exposes a RequestFlightProposalGroupFareRules collection, and this class
/// wires all four of those collections to their foreign keys.
/// </summary>
public class RequestFlightProposalGroupFareRulesMap: IEntityTypeConfiguration<RequestFlightProposalGroupFareRulesModel>
{
    #region IEntityTypeConfiguration<RequestFlightProposalGroupFareRulesModel> Members

    /// <summary>
    /// Both amount columns keep two decimals, so a value such as 12.345 loses the digits beyond the
    /// second place when saved. The exchange rate uses decimal(38, 20): up to 18 digits before the
    /// point and 20 after, so a small rate such as 0.00012345678901234567 is stored without loss.
    /// Because every relationship is Restrict, fare rules must be deleted before their group, age
    /// type, fare rule type or currency row.
    /// </summary>
    public void Configure(EntityTypeBuilder<RequestFlightProposalGroupFareRulesModel> entity)
    {
        // Table name
        entity.ToTable("RequestFlightProposalGroupFareRules");

        // Set key for entity
        entity.HasKey(c => c.Id);

        // Id
        entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();

        // FareRuleAmount
        entity.Property(c => c.FareRuleAmount).HasColumnType("decimal(18, 2)");

        // FareRuleAmountRef
        entity.Property(c => c.FareRuleAmountRef).HasColumnType("decimal(18, 2)");

        // FareRuleRefCurrencyId
        entity.Property(c => c.FareRuleRefCurrencyId).HasColumnType("int");

        // RequestFlightProposalGroupId
        entity.Property(c => c.RequestFlightProposalGroupId).HasColumnType("int").IsRequired();

        // AgeTypeId
        entity.Property(c => c.AgeTypeId).HasColumnType("int").IsRequired();

        // FlightFareRuleTypeId
        entity.Property(c => c.FlightFareRuleTypeId).HasColumnType("int").IsRequired();

        // FareRuleRefCurrencyExchangeRate
        entity.Property(c => c.FareRuleRefCurrencyExchangeRate).HasColumnType("decimal(38, 20)");

        // FareRuleRefCurrency (CurrenciesModel)
        entity.HasOne(d => d.FareRuleRefCurrency)
            .WithMany(p => p.RequestFlightProposalGroupFareRules)
            .HasForeignKey(d => d.FareRuleRefCurrencyId)
            .OnDelete(DeleteBehavior.Restrict);

        // AgeType (AgeTypesModel)
        entity.HasOne(d => d.AgeType)
            .WithMany(p => p.RequestFlightProposalGroupFareRules)
            .HasForeignKey(d => d.AgeTypeId)
            .OnDelete(DeleteBehavior.Restrict);

        // FlightFareRuleType (FlightFareRuleTypesModel)
        entity.HasOne(d => d.FlightFareRuleType)
            .WithMany(p => p.RequestFlightProposalGroupFareRules)
            .HasForeignKey(d => d.FlightFareRuleTypeId)
            .OnDelete(DeleteBehavior.Restrict);

        // RequestFlightProposalGroup (RequestFlightProposalGroupsModel)
        entity.HasOne(d => d.RequestFlightProposalGroup)
            .WithMany(p => p.RequestFlightProposalGroupFareRules)
            .HasForeignKey(d => d.RequestFlightProposalGroupId)
            .OnDelete(DeleteBehavior.Restrict);
    }

    #endregion
}
