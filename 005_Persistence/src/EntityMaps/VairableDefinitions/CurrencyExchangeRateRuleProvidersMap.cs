/*
 * Configures the table that links exchange-rate rules to providers, shaped like the client link
 * table, with one row per rule-provider pair and a generated int key.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Persistence.EntityMaps.VairableDefinitions
{
    public class CurrencyExchangeRateRuleProvidersMap : IEntityTypeConfiguration<CurrencyExchangeRateRuleProvidersModel>
    {
        /// <summary>
        /// Configures the entity mapping for the CurrencyExchangeRateRuleProviders table.
        /// </summary>
        /// <param name="entity">The entity type builder to configure.</param>
        public void Configure(EntityTypeBuilder<CurrencyExchangeRateRuleProvidersModel> entity)
        {
            entity.ToTable("CurrencyExchangeRateRuleProviders");
            entity.HasKey(c => c.Id);
            // The index is unique on the pair, so adding provider 3 to rule 7 a second time fails
            // at the database rather than creating a duplicate link.
            entity.HasIndex(c => new { c.CurrencyExchangeRateRuleId, c.ProviderId }).IsUnique();

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired(true);
            entity.Property(c => c.CurrencyExchangeRateRuleId).HasColumnType("int").IsRequired(true);
            entity.Property(c => c.ProviderId).HasColumnType("int").IsRequired(true);

            // Cascade lets a rule be deleted together with all of its provider links in a single
            // delete.
            entity.HasOne(c => c.CurrencyExchangeRateRule)
                .WithMany(c => c.CurrencyExchangeRateRuleProviders)
                .HasForeignKey(c => c.CurrencyExchangeRateRuleId)
                .OnDelete(DeleteBehavior.Cascade);

            // Restrict stops a provider from being deleted while any rule still lists it.
            entity.HasOne(c => c.Provider)
                .WithMany(c => c.CurrencyExchangeRateRuleProviders)
                .HasForeignKey(c => c.ProviderId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
