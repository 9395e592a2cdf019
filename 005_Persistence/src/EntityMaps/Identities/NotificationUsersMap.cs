using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Identities
{
    /// <summary>
    /// Responsible for mapping NotificationUsers's database schema to NotificationUser database table
    /// </summary>
    public class NotificationUsersMap : IEntityTypeConfiguration<NotificationUsersModel>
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
        public void Configure(EntityTypeBuilder<NotificationUsersModel> builder)
        {
            //Provide Mapping for NotificationUsersModel
            builder.ToTable("NotificationUsers");
            //define PK
            builder.HasKey(q => q.Id);
            //SetIndexes
            builder.HasIndex(q => new { q.ReceiverUserId, q.NotificationId }).IsUnique();

            /* 
             *-----------Id-------------
             * int
            */
            builder.Property(q => q.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd();

            /* 
             *-----------SenderUserId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.SenderUserId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------ReceiverUserId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.ReceiverUserId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------NotificationId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.NotificationId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------ReceivedDateTime-------------
             * زمان دریافت
            */
            builder.Property(c => c.ReceivedDateTime)
                .HasColumnType("datetime")
                .IsRequired();

            /* 
             *-----------SeenDateTime-------------
             * زمان مشاهده
            */
            builder.Property(c => c.SeenDateTime)
                .HasColumnType("datetime");
            #region Relations

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.SenderUser)
                .WithMany()
                .HasForeignKey(c => c.SenderUserId)
                .OnDelete(DeleteBehavior.Restrict);

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.ReceiverUser)
                .WithMany()
                .HasForeignKey(c => c.ReceiverUserId)
                .OnDelete(DeleteBehavior.Restrict);

            // Deleting a notification cascades to its NotificationUsers rows, so removing one
            // notification clears its delivery record for every receiver. Sender and receiver
            // links are restricted instead, so a user cannot be deleted while rows name that user.
            // Both are required, so SQL Server rejects a user delete that still has deliveries.
            // The unique ReceiverUserId plus NotificationId index gives each receiver at most one
            // row per notification. A second send of the same notification to the same user fails
            // instead of duplicating it.
            builder.HasOne(c => c.Notification)
                .WithMany(c => c.NotificationUsers)
                .HasForeignKey(c => c.NotificationId)
                .OnDelete(DeleteBehavior.Cascade);           
            #endregion  
        }
    }
}
