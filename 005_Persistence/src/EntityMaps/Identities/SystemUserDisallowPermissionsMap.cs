using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Identities
{
    /// <summary>
    /// Responsible for mapping SystemUserDisallowPermis's database to SystemUserDisallowPermissions
    /// در داخل جستجو ها استفاده می شود
    /// مثلا رایت
    /// چه محدودیت های بر سر راه کوئری گرفتن حاضر است
    /// ویا چه محدودیت ها برای ویرایش یا حذف ویا اضافه کردن ما داریم
    /// </summary>
    public class SystemUserDisallowPermissionsMap : IEntityTypeConfiguration<SystemUserDisallowPermissionsModel>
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
        public void Configure(EntityTypeBuilder<SystemUserDisallowPermissionsModel> builder)
        {
            //Provide Mapping for SystemUserDisallowPermissionsModel
            builder.ToTable("SystemUserDisallowPermissions");
            //define PK
            builder.HasKey(q => q.Id);
            //SetIndexes
            builder.HasIndex(c => new { c.SystemUserId, c.SystemUserPermissionId }).IsUnique();

            /* 
             *-----------Id-------------
             * int
            */
            builder.Property(q => q.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd();

            /* 
             *-----------SystemUserPermissionId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.SystemUserPermissionId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------SystemUserId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.SystemUserId)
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
            builder.HasOne(c => c.SystemUser)
            .WithMany()
                .HasForeignKey(c => c.SystemUserId)
                .OnDelete(DeleteBehavior.Restrict);
            #endregion  
        }
    }
}
