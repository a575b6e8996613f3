/*
 * Extends jQueryDataTableParamModel with a ClassID, which the binder fills from classId.
 */
using System;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Models
{
  public class DataTablesAchievementsForClass : jQueryDataTableParamModel
  {
    public Guid ClassID { get; set; }
  }
}
