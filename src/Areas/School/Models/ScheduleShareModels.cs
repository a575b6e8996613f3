/*
 * Describes a three-level shape for sharing. A schedule holds named days, and each day holds share
 * entries that repeat the schedule and day IDs they belong to.
 */
using ZendaLio.Web.Hopscotch.DataModels;
using System;
using System.Collections.Generic;

namespace ZendaLio.Web.Hopscotch.Areas.School.Models
{
    public class ScheduleShare
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        /// <summary>
        /// Nothing creates this sequence, so it is null until assigned.
        /// </summary>
        public IEnumerable<ScheduleDayShare> Days { get; set; }
    }

    public class ScheduleDayShare
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        public IEnumerable<Shares> Shares { get; set; }
    }

    public class Shares
    {
        public Guid ID { get; set; }

        public String Name { get; set; }

        public Guid ScheduleID { get; set; }

        public Guid DayID { get; set; }
    }
}
