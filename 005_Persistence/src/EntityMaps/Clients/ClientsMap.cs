/*
 * Maps the client entity to the Clients table: name, API login data, credit balance and limit,
 * currency, timeout and audit fields. The currency and the modifying user are required foreign
 * keys with Restrict deletes. Client credits and client providers reference this table from their
 * own maps, through the ClientCredits and ClientProviders collections.
 */
using Domain.Models.Partners;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Clients
{
    public class ClientsMap : IEntityTypeConfiguration<ClientsModel>
    {
        public void Configure(EntityTypeBuilder<ClientsModel> entity)
        {
            // Turning off the OUTPUT clause makes EF Core fetch generated values such as Id by
            // another query; SQL Server rejects a plain OUTPUT clause on a table with enabled
            // triggers.
            entity.ToTable("Clients", tb => tb.UseSqlOutputClause(false));

            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd()
                .IsRequired(true);

            entity.Property(c => c.Name)
                .HasColumnType("nvarchar(50)")
                .IsRequired(true);

            // varchar is non-Unicode, so the username column stores only characters from the
            // database code page, unlike the nvarchar Name.
            entity.Property(c => c.APIUsername)
                .HasColumnType("varchar(50)");

            entity.Property(c => c.APIPasswordHash)
                .HasColumnType("nvarchar(500)");

            // Balance and limit share decimal(18, 2): up to 16 integer digits and 2 fractional
            // digits.
            entity.Property(c => c.CreditAmount)
                .HasColumnType("decimal(18, 2)")
                .IsRequired(true);

            entity.Property(c => c.CreditLimit)
                .HasColumnType("decimal(18, 2)")
                .IsRequired(true);

            entity.Property(c => c.CurrencyId)
                .HasColumnType("int")
                .IsRequired(true);

            // Left optional, so a client may have a credit limit with no expiration date.
            entity.Property(c => c.CreditLimitExpirationDate)
                .HasColumnType("datetime");

            entity.Property(c => c.UseAlternativePNR)
                .HasColumnType("bit")
                .IsRequired(true);

            entity.Property(c => c.IsActive)
                .HasColumnType("bit")
                .IsRequired(true);


            entity.Property(c => c.Comment)
                .HasColumnType("nvarchar(1000)");

            // SQL Server float is 8 bytes and matches a C# double property.
            entity.Property(c => c.Timeout)
                .HasColumnType("float")
                .IsRequired(true);

            entity.Property(c => c.ModUserId)
                .HasColumnType("int")
                .IsRequired(true);

            entity.Property(c => c.RegDateTime)
                .HasColumnType("datetime")
                .IsRequired(true);

            entity.Property(c => c.ModDateTime)
                .HasColumnType("datetime");


            // A currency that any client uses cannot be deleted.
            entity.HasOne(c => c.Currency)
                .WithMany(c => c.Clients)
                .HasForeignKey(c => c.CurrencyId)
                .OnDelete(DeleteBehavior.Restrict);

            entity.HasOne(c => c.ModUser)
                .WithMany()
                .HasForeignKey(c => c.ModUserId)
                .OnDelete(DeleteBehavior.Restrict);

        }
    }
}
