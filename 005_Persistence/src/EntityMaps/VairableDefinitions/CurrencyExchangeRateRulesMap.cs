/*
 * Configures the exchange-rate rule table, whose rows hold a title, an active flag and two apply
 * flags, optional provider and client currencies, the two rates and audit fields. The client and
 * provider link tables refer back to these rows with cascade delete. The rule's own references to
 * its modifying user and its currencies use restrict, so a user or currency a rule points at
 * cannot be deleted.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Persistence.EntityMaps.VairableDefinitions
{
    public class CurrencyExchangeRateRulesMap : IEntityTypeConfiguration<CurrencyExchangeRateRulesModel>
    {
        /// <summary>
        /// Configures the entity mapping for the CurrencyExchangeRateRules table.
        /// </summary>
        /// <param name="entity">The entity type builder to configure.</param>
        public void Configure(EntityTypeBuilder<CurrencyExchangeRateRulesModel> entity)
        {
            entity.ToTable("CurrencyExchangeRateRules");
            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired(true);
            entity.Property(c => c.IsActive).HasColumnType("bit").IsRequired(true);
            entity.Property(c => c.IsApplyProviders).HasColumnType("bit").IsRequired(true);
            entity.Property(c => c.IsApplyClients).HasColumnType("bit").IsRequired(true);
            entity.Property(c => c.IsActive).HasColumnType("bit").IsRequired(true);
            entity.Property(c => c.Title).HasColumnType("nvarchar(50)").IsRequired(true);
            entity.Property(c => c.ProviderCurrencyId).HasColumnType("int");
            entity.Property(c => c.ClientCurrencyId).HasColumnType("int");
            // decimal(38, 20) leaves 18 digits before the point and 20 after it, so a rate such as
            // 0.00001234 is stored without rounding, but a value with more than 18 integer digits
            // does not fit.
            entity.Property(c => c.ClientExchangeRate).HasColumnType("decimal(38, 20)").IsRequired(true);
            entity.Property(c => c.ProviderExchangeRate).HasColumnType("decimal(38, 20)").IsRequired(true);
            entity.Property(c => c.ModUserId).HasColumnType("int").IsRequired(true);
            entity.Property(c => c.RegDateTime).HasColumnType("datetime").IsRequired(true);
            entity.Property(c => c.ModDateTime).HasColumnType("datetime");

            // WithMany() with no argument gives the user entity no collection of rules, so this
            // link can only be navigated from the rule side.
            entity.HasOne(c => c.ModUser)
                .WithMany()
                .HasForeignKey(c => c.ModUserId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.ProviderCurrency)
                .WithMany()
                .HasForeignKey(c => c.ProviderCurrencyId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.ClientCurrency)
                .WithMany()
                .HasForeignKey(c => c.ClientCurrencyId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
