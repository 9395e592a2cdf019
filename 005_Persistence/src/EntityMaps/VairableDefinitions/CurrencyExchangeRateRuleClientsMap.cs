/*
 * Configures the table that links exchange-rate rules to clients, with one row per rule-client
 * pair and a generated int key. Removing a rule cascades to its link rows, while a client that
 * still has links here cannot be removed.
 */
using Domain.Models.VairableDefinitions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore;

namespace Persistence.EntityMaps.VairableDefinitions
{
    public class CurrencyExchangeRateRuleClientsMap : IEntityTypeConfiguration<CurrencyExchangeRateRuleClientsModel>
    {
        /// <summary>
        /// Configures the entity mapping for the CurrencyExchangeRateRuleClients table.
        /// </summary>
        /// <param name="entity">The entity type builder to configure.</param>
        public void Configure(EntityTypeBuilder<CurrencyExchangeRateRuleClientsModel> entity)
        {
            entity.ToTable("CurrencyExchangeRateRuleClients");
            entity.HasKey(c => c.Id);
            // The unique composite index rejects a second row for the same pair, so linking rule 5
            // to client 12 twice fails at the database instead of storing a duplicate.
            entity.HasIndex(c => new { c.CurrencyExchangeRateRuleId, c.ClientId }).IsUnique();

            entity.Property(c => c.Id).HasColumnType("int").ValueGeneratedOnAdd().IsRequired(true);
            entity.Property(c => c.CurrencyExchangeRateRuleId).HasColumnType("int").IsRequired(true);
            entity.Property(c => c.ClientId).HasColumnType("int").IsRequired(true);

            entity.HasOne(c => c.CurrencyExchangeRateRule)
                .WithMany(c => c.CurrencyExchangeRateRuleClients)
                .HasForeignKey(c => c.CurrencyExchangeRateRuleId)
                .OnDelete(DeleteBehavior.Cascade);

            // Restrict makes the database refuse to delete a client that still has rows here, so
            // those link rows must be deleted first.
            entity.HasOne(c => c.Client)
                .WithMany(c => c.CurrencyExchangeRateRuleClients)
                .HasForeignKey(c => c.ClientId)
                .OnDelete(DeleteBehavior.Restrict);
        }
    }
}
