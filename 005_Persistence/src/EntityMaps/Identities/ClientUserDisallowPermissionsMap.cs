using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Identities
{
    /// <summary>
    /// Maps the per-client list of denied permissions to the ClientUserDisallowPermissions table.
    /// The unique index on ClientUserId plus ClientUserPermissionId allows a client at most one row
    /// per permission, so inserting the same pair twice fails at the database rather than creating
    /// a duplicate. Deleting a client is restricted while such rows exist, so they must be removed
    /// first. ModUserId is optional, and only a set value must reference an existing user. No
    /// relation to the permission table is configured here, so ClientUserPermissionId is only
    /// constrained to be non-null.
    /// </summary>
    public class ClientUserDisallowPermissionsMap : IEntityTypeConfiguration<ClientUserDisallowPermissionsModel>
    {
        /// <summary>
        /// این تابع وظیفه متدشناسی  این کلاس ر ابر عهده دارد
        /// //در این کلاس جدول مه و پایگاه داده  متدشناسی  می شو در اصل mapping انجام میدهد
        /// هم چنین به ابجکت برای ذخیره سازی در پایگاه داده اضافه میکند
        /// این ابجکت در داخل درایو کوئری ایجاد می شودو  به پایگاه داده برای ثبت اضافه می شود
        /// </summary>
        /// <param name="builder">
        /// این کلاس برای ایجاد مدل اطلاعات دریافتی استفاده می شود
        /// </param>
        public void Configure(EntityTypeBuilder<ClientUserDisallowPermissionsModel> builder)
        {
            //Provide Mapping for ClientUserDisallowPermissionsModel
            builder.ToTable("ClientUserDisallowPermissions");
            //define PK
            builder.HasKey(q => q.Id);
            //SetIndexes
            builder.HasIndex(c => new { c.ClientUserId, c.ClientUserPermissionId }).IsUnique();

            /* -----------Id-------------
             * int
            */
            builder.Property(q => q.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd();

            /* 
             *-----------ClientUserPermissionId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.ClientUserPermissionId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------ClientUserId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.ClientUserId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------RegDateTime-------------
             * زمان ثبت
            */
            builder.Property(c => c.RegDateTime)
                .HasColumnType("datetime")
                .IsRequired();

            /* 
             *-----------ModDateTime-------------
             * زمان ویرایش
            */
            builder.Property(c => c.ModDateTime)
                .HasColumnType("datetime");

            /* 
             *-----------ModUserId-------------
             *  نوع داده عدد صحیح              
            */
            builder.Property(c => c.ModUserId)
            .HasColumnType("int");
            #region Relations

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.ModUser)
                .WithMany()
                .HasForeignKey(c => c.ModUserId)
                .OnDelete(DeleteBehavior.Restrict);

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.ClientUser)
            .WithMany()
                .HasForeignKey(c => c.ClientUserId)
                .OnDelete(DeleteBehavior.Restrict);
            #endregion  
        }
    }
}
