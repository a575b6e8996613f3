/*
 * Holds a minute total next to a lesson-hour total. Nothing here converts one into the other, so
 * callers must set both.
 */
namespace ZendaLio.Web.Hopscotch.Areas.Admin.ViewModels {
    using System.ComponentModel.DataAnnotations;

    public class TotalMinutesModel {
        #region Properties

        public int TotalMinutes { get; set; }
        public int LessonHours { get; set; }
        #endregion

        #region Constructors

        #endregion
    }
}
