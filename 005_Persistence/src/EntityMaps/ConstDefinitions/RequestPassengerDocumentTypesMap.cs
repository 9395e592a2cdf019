/*
 * Maps a fixed lookup of passenger document types to the RequestPassengerDocumentTypes table, with
 * English and Persian titles of up to 30 characters.
 */
using Domain.Models.ConstDefinitions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.ConstDefinitions
{
    public class RequestPassengerDocumentTypesMap : IEntityTypeConfiguration<RequestPassengerDocumentTypesModel>
    {
        public void Configure(EntityTypeBuilder<RequestPassengerDocumentTypesModel> entity)
        {

            entity.ToTable("RequestPassengerDocumentTypes");

            entity.HasKey(c => c.Id);

            // ValueGeneratedNever means each Id comes from the code or seed data; inserts without
            // an explicit Id do not get one from the database.
            entity.Property(c => c.Id)
                .HasColumnType("int")
                .ValueGeneratedNever()
                .IsRequired(true);


            // Unlike the other lookup maps, the English title here is nvarchar, so it can hold
            // Unicode characters.
            entity.Property(c => c.Title_EN)
                .HasColumnType("nvarchar(30)")
                .IsRequired(true);


            entity.Property(c => c.Title_FA)
                .HasColumnType("nvarchar(30)")
                .IsRequired(true);

        }
    }
}
