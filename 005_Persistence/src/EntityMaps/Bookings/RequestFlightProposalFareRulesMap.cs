/*
 * Maps a flight proposal's fare-rule rows to the RequestFlightProposalFareRules table. The table
 * has an identity int key, money columns with two decimals, a high-precision exchange rate, and
 * four foreign keys: to the proposal, the age type, the fare-rule type and the reference currency.
 * Each foreign key is set to Restrict, so a referenced row cannot be deleted while fare rules
 * still point at it.
 */
using System.Text.Json;
using Domain.Models.Bookings;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Bookings
{
    public class RequestFlightProposalFareRulesMap : IEntityTypeConfiguration<RequestFlightProposalFareRulesModel>
    {
        public void Configure(EntityTypeBuilder<RequestFlightProposalFareRulesModel> entity)
        {
            entity.ToTable("RequestFlightProposalFareRules");

            entity.HasKey(c => c.Id);
            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired();

            entity.Property(c => c.FareRuleAmount).HasColumnType("decimal(18, 2)");
            entity.Property(c => c.FareRuleAmountRef).HasColumnType("decimal(18, 2)");
            // Unlike the other three foreign keys, this one has no IsRequired, so whether the
            // currency link may be null follows from the property's CLR type.
            entity.Property(c => c.FareRuleRefCurrencyId).HasColumnType("int");
            entity.Property(c => c.RequestFlightProposalId).HasColumnType("int").IsRequired();
            entity.Property(c => c.AgeTypeId).HasColumnType("int").IsRequired();
            entity.Property(c => c.FlightFareRuleTypeId).HasColumnType("int").IsRequired();
            // decimal(38, 20) keeps 20 fractional digits, so a rate such as 0.000123456789 is
            // stored in full, whereas decimal(18, 2) would round it to 0.00.
            entity.Property(c => c.FareRuleRefCurrencyExchangeRate).HasColumnType("decimal(38, 20)");

            entity.HasOne(c => c.FareRuleRefCurrency).WithMany(c => c.RequestFlightProposalFareRules).HasForeignKey(c => c.FareRuleRefCurrencyId).OnDelete(DeleteBehavior.Restrict);
            entity.HasOne(c => c.AgeType).WithMany(c => c.RequestFlightProposalFareRules).HasForeignKey(c => c.AgeTypeId).OnDelete(DeleteBehavior.Restrict);
            entity.HasOne(c => c.FlightFareRuleType).WithMany(c => c.RequestFlightProposalFareRules).HasForeignKey(c => c.FlightFareRuleTypeId).OnDelete(DeleteBehavior.Restrict);
            entity.HasOne(c => c.RequestFlightProposal).WithMany(c => c.RequestFlightProposalFareRules).HasForeignKey(c => c.RequestFlightProposalId).OnDelete(DeleteBehavior.Restrict);
        }
    }
}
