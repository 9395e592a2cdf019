/*
 * Holds notifications and their delivery records. A NotificationsModel carries the title, text,
 * registration time and registering user. Each NotificationUsersModel ties that notification to
 * one receiver and one sender, with a received time and an optional seen time. The constructor
 * starts the delivery collection empty.
 */
using Domain.Models.Base;
using System;
using System.Collections.Generic;

namespace Domain.Models.Identities
{
    public class NotificationsModel : IdentifierModel, Contracts.IEntity
    {

        public NotificationsModel()
        {
            NotificationUsers = new HashSet<NotificationUsersModel>();
        }

        public string Title { get; set; }


        public string Text { get; set; }


        public DateTime RegDateTime { get; set; }


        public int RegUserId { get; set; }
        public virtual UsersModel RegUser { get; set; }

        public virtual ICollection<NotificationUsersModel> NotificationUsers { get; set; }



    }


    public class NotificationUsersModel : IdentifierModel, Contracts.IEntity
    {

        public DateTime ReceivedDateTime { get; set; }


        /// <summary>
        /// Nullable, unlike ReceivedDateTime; a null value means no seen time was recorded.
        /// </summary>
        public DateTime? SeenDateTime { get; set; }



        public int SenderUserId { get; set; }
        public virtual UsersModel SenderUser { get; set; }


        public int ReceiverUserId { get; set; }
        public virtual UsersModel ReceiverUser { get; set; }


        public int NotificationId { get; set; }
        public virtual NotificationsModel Notification { get; set; }
    }

}
