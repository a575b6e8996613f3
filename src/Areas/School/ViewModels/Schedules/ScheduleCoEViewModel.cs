/*
 * Backs a schedule form: each Selected string receives the posted value of a dropdown whose items
 * sit in the matching list, next to the schedule entity, its days and a nested ZipViewModel.
 */
using System;
using System.Collections.Generic;
using ZendaLio.Web.Hopscotch.DataModels;
using System.Web.Mvc;
using System.ComponentModel.DataAnnotations;

namespace ZendaLio.Web.Hopscotch.Areas.School.ViewModels.Schedules
{
    public class ScheduleCoEViewModel
    {
        public Guid ID { get; set; }
        public Schedule ScheduleModel { get; set; }

        [Display(Name = "Klasa")]
        public string SelectedSchoolClass { get; set; }
        public List<SelectListItem> SchoolClassList { get; set; }

        [Display(Name = "Dni Robocze")]
        public string SelectedWorkDay { get; set; }
        public IEnumerable<SelectListItem> WorkDaysList { get; set; }
        public IEnumerable<ScheduleDay> ScheduleWorkDays { get; set; }
        public ZipViewModel ZipModel { get; set; }
    }
}
