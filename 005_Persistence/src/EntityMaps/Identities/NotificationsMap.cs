using Domain.Models.Identities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Persistence.EntityMaps.Identities
{
    /// <summary>
    /// Responsible for mapping Notifications's database schema in Notifications table
    /// </summary>
    public class NotificationsMap : IEntityTypeConfiguration<NotificationsModel>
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
        public void Configure(EntityTypeBuilder<NotificationsModel> builder)
        {
            //mapping each property in NotificationsModel to corrcet database table
            builder.ToTable("Notifications");
            //define primery key
            builder.HasKey(q => q.Id);

            /* 
             *-----------Id-------------
            *  نوع داده  عدد صحیح
            *  ضروری است غیر تهی است
            *  افزایشی
            */
            builder.Property(q => q.Id)
                .HasColumnType("int")
                .ValueGeneratedOnAdd();

            /* 
             *-----------RegUserId-------------
             *  نوع داده عدد صحیح
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.RegUserId)
            .HasColumnType("int")
            .IsRequired();

            /* 
             *-----------Text-------------
             * نوع داده  متن
             * طول  حداکثر 4000 حرف
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.Text)
            .HasColumnType("nvarchar(4000)")
            .IsRequired();

            /* 
            *-----------RegDateTime-------------
             * نوع داده  تاریخ و زمان
             *  ضروری است غیر تهی است
             *زمان ثبت ارسال و دریافت اطلاعاتی در این جدول
            */
            builder.Property(c => c.RegDateTime)
                .HasColumnType("datetime")
                .IsRequired();

            /* 
             *-----------Title-------------
             * نوع داده  متن
             * طول  حداکثر 1000 حرف
             *  ضروری است غیر تهی است
            */
            builder.Property(c => c.Title)
                .HasColumnType("nvarchar(1000)")
                .IsRequired();
            #region Relations

            //نوع  رابطه یک به چند
            builder.HasOne(c => c.RegUser)
                .WithMany()
                .HasForeignKey(c => c.RegUserId)
                .OnDelete(DeleteBehavior.Restrict);            
            #endregion
        }
    }
}
