/*
 * Maps the client credit entity to the ClientCredits table through EF Core's fluent configuration,
 * fixing SQL Server column types and required flags for each property. Each row links to a client,
 * an optional credit type and a modifying user, and all three links use Restrict deletes. EF Core
 * calls Configure while it builds the model, so these settings shape both migrations and the SQL
 * it generates.
 */
using Domain.Models.Partners;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Clients
{
    public class ClientCreditsMap : IEntityTypeConfiguration<ClientCreditsModel>
    {
        public void Configure(EntityTypeBuilder<ClientCreditsModel> entity)
        {

            entity.ToTable("ClientCredits");

            entity.HasKey(c => c.Id);

            // The key is database-generated on insert, so new rows leave Id unset and EF Core
            // reads the assigned value back after SaveChanges.
            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd()
                .IsRequired(true);

            entity.Property(c => c.ClientId)
                .HasColumnType("int")
                .IsRequired(true);

            entity.Property(c => c.ChangeDateTime)
                .HasColumnType("datetime")
                .IsRequired(true);

            entity.Property(c => c.IsAddedBySystem)
                .HasColumnType("bit")
                .IsRequired(true);

            // No IsRequired call here, so whether the column accepts NULL follows the property's
            // own CLR type.
            entity.Property(c => c.ClientCreditTypeId)
                .HasColumnType("int");

            // Allows up to 16 digits before the decimal point and 2 after, so fractions of a cent
            // are not kept.
            entity.Property(c => c.Amount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired(true);

            // Keeps 20 fractional digits and 18 integer digits, which leaves room for very small
            // or very precise rates.
            entity.Property(c => c.ExchangeRate)
                .HasColumnType("decimal(38, 20)")
                .IsRequired(true);

            entity.Property(c => c.Comment)
                .HasColumnType("nvarchar(1000)");

            entity.Property(c => c.ModUserId)
                .HasColumnType("int");

            entity.Property(c => c.RegDateTime)
                .HasColumnType("datetime")
                .IsRequired(true);

            entity.Property(c => c.ModDateTime)
                .HasColumnType("datetime");


            // With Restrict, a client that still has credit rows cannot be deleted; the rows are
            // never removed in a cascade.
            entity.HasOne(c => c.Client)
                .WithMany(c => c.ClientCredits)
                .HasForeignKey(c => c.ClientId)
                .OnDelete(DeleteBehavior.Restrict);

            // WithMany() with no argument gives the user side no collection navigation back to
            // these rows.
            entity.HasOne(c => c.ModUser)
                .WithMany()
                .HasForeignKey(c => c.ModUserId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.ClientCreditType)
                .WithMany(c => c.ClientCredits)
                .HasForeignKey(c => c.ClientCreditTypeId)
                .OnDelete(DeleteBehavior.Restrict);

        }
    }
}
