/*
 * Maps the link between a client and a provider to the ClientProviders table, with per-link flags
 * for reserving and activity plus audit columns. A unique composite index keeps at most one row
 * for each client and provider pair. The client, provider and modifying user are each required
 * foreign keys with Restrict deletes.
 */
using Domain.Models.Partners;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Clients
{
    public class ClientProvidersMap : IEntityTypeConfiguration<ClientProvidersModel>
    {
        public void Configure(EntityTypeBuilder<ClientProvidersModel> entity)
        {

            entity.ToTable("ClientProviders");

            entity.HasKey(c => c.Id);

            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd()
                .IsRequired(true);

            // Adding a second row with the same ClientId and ProviderId fails at the database, so
            // existing links must be updated rather than inserted again.
            entity.HasIndex(c => new { c.ClientId, c.ProviderId }).IsUnique();


            entity.Property(c => c.ClientId)
                .HasColumnType("int")
                .IsRequired(true);

            entity.Property(c => c.ModUserId)
                .HasColumnType("int")
                .IsRequired(true);

            entity.Property(c => c.ProviderId)
                .HasColumnType("int")
                .IsRequired(true);

            entity.Property(c => c.IsAllowedToReserve)
                .HasColumnType("bit")
                .IsRequired(true);

            entity.Property(c => c.IsActive)
                .HasColumnType("bit")
                .IsRequired(true);

            entity.Property(c => c.ModUserId)
                .HasColumnType("int")
                .IsRequired(true);

            entity.Property(c => c.RegDateTime)
                .HasColumnType("datetime")
                .IsRequired(true);

            entity.Property(c => c.ModDateTime)
                .HasColumnType("datetime");

            // Restrict means neither a client nor a provider can be deleted while any link row
            // still points to it.
            entity.HasOne(c => c.Client)
                .WithMany(c => c.ClientProviders)
                .HasForeignKey(c => c.ClientId)
                .OnDelete(DeleteBehavior.Restrict);


            entity.HasOne(c => c.Provider)
                .WithMany(c => c.ClientProviders)
                .HasForeignKey(c => c.ProviderId)
                .OnDelete(DeleteBehavior.Restrict);

            // The modifying user is required here, unlike in the credits map, and has no
            // collection navigation back to these rows.
            entity.HasOne(c => c.ModUser)
                .WithMany()
                .HasForeignKey(c => c.ModUserId)
                .OnDelete(DeleteBehavior.Restrict);
        }



    }
}
