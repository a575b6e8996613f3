/*
 * Feeds three drop-down lists for a date split into year, month and day, and binds the chosen
 * values back as strings. SetSelectedDay marks the constructor-built entries that match a given
 * date.
 */
namespace ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using ZendaLio.Web.Hopscotch.Helpers.DataValidations;
    using System.Linq.Expressions;
    using System.Web.Mvc;

    public class DateTimeViewModel
    {
        public DateTimeViewModel()
        {
            // Years run from 1990 to the year at construction, so the range grows each new year;
            // months run 1 to 12, and days run 1 to 31 whatever the month.
            int year = DateTime.Now.Year;

            Year = new List<SelectListItem>();
            for(int i = 1990; i <= year; i++)
                Year.Add(new SelectListItem() {Text = i.ToString(), Value = i.ToString()});

            Month = new List<SelectListItem>();
            for (int i = 1; i <= 12; i++)
                Month.Add(new SelectListItem() { Text = i.ToString(), Value = i.ToString() });

            Day = new List<SelectListItem>();
            for (int i = 1; i <= 31; i++)
                Day.Add(new SelectListItem() { Text = i.ToString(), Value = i.ToString() });
        }

        public List<SelectListItem> Year { get; set; }

        /// <summary>
        /// Each selected field names another as its condition, forming the cycle day to year, year
        /// to month, month to day.
        /// </summary>
        [RequiredIfOtherSelected("SelectedDay", ErrorMessage = "Wybierz pozostałe")]
        public string SelectedYear { get; set; }

        public List<SelectListItem> Month { get; set; }

        [RequiredIfOtherSelected("SelectedYear", ErrorMessage = "Wybierz pozostałe")]
        public string SelectedMonth { get; set; }

        public List<SelectListItem> Day { get; set; }

        [RequiredIfOtherSelected("SelectedMonth", ErrorMessage = "Wybierz pozostałe")]
        public string SelectedDay { get; set; }

        /// <summary>
        /// A year before 1990 or after the current year has no entry, so no year is selected.
        /// </summary>
        public void SetSelectedDay(DateTime dateTime)
        {
            Year.FindAll(x => x.Value == dateTime.Year.ToString()).ForEach(x => x.Selected = true);
            // Values are unpadded, so March matches "3"; Find on month and day always hits because
            // every possible value has an entry.
            Month.Find(x => x.Value == dateTime.Month.ToString()).Selected = true;
            Day.Find(x => x.Value == dateTime.Day.ToString()).Selected = true;
        }
    }
}
