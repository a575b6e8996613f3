/*
 * Serves one page of undeleted exercises to a jQuery DataTables grid as JSON. It counts all
 * undeleted exercises, filters them by the request's search text, then picks a sort key from the
 * sort column and the column list. It sorts with a natural-order comparer for text, pages the
 * list, and projects each row with ownership and edit flags. Those flags come from the Membership
 * and Roles state of the current request; checkIfCanBeEdit supplies the edit flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using ZendaLio.Web.Hopscotch.DataModels;
using ZendaLio.Web.Hopscotch.Repositories;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.PdfGenerator;
using System.Data.Entity;
using DataAnnotationsExtensions;
using ZendaLio.Web.Hopscotch.Helpers;


namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers
{
    public partial class ManagerController : PdfViewController
     {
         public JsonResult ExercisesList(ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers.DataTableParams data)
         {
             var logedInUser = Membership.GetUser();

             if (logedInUser == null)
             {
                 // Anonymous callers get a null result instead of JSON.
                 return null;
             }

             // The total ignores the search text, so the grid can show "filtered from N" alongside
             // filteredRows.
             int totalRows = _repository.GetAll<Exercise>(
                    x =>  x.DelFlg == false).OrderBy(x => x.Name).Count();

             var exercises = _repository.GetAll<Exercise>(x =>
                    x.DelFlg == false);

             if (!string.IsNullOrEmpty(data.Param.sSearch))
             {
                 // Name and Code match on a substring, but class and tag names must equal the
                 // search text exactly.
                 exercises = exercises.Where(
                     b => b.Name.Contains(data.Param.sSearch) || 
                     b.Code.Contains(data.Param.sSearch) || 
                     b.Classes.Any(x => x.Name == data.Param.sSearch) || 
                     b.Tags.Any(x => x.Name == data.Param.sSearch)
                     );
             }

             int filteredRows = exercises.Count();

             // sort column index
             int sortColumnIndex = data.Param.iSortCol_;

             // NAME IS DEFAULT column name
             if (sortColumnIndex == 0)
             {
                 // For example, columns "Id,Code,Name" give index 2, and a list without "Name"
                 // also falls back to 2.
                 var columns = data.Param.sColumns.Split(',');
                 int found = Array.FindIndex(columns, row => row == "Name"); 
                 if (found == -1)
                 {
                     sortColumnIndex = 2;
                 }
                 else
                 {
                     sortColumnIndex = found;
                 }
             }

             Func<Exercise, String> orderingFunctionString = null;
             Func<Exercise, Int32> orderingFunctionNumber = null;
             // When a Time column is present, index 2 sorts by whole minutes of EstimatedTime, 1
             // by Code and anything else by Name. Without it, 1 sorts by Code and every other
             // index by Name.
             if (data.Param.sColumns.Contains("Time"))
             {
                 if (sortColumnIndex == 2) // Time
                 {
                     orderingFunctionNumber = (c => (int)c.EstimatedTime.Value.TotalMinutes);
                 }
                 else
                 {
                     orderingFunctionString = (c => sortColumnIndex == 1 ? c.Code : c.Name);
                 }
             }
             else if (sortColumnIndex == 1) // ID
             {
                 orderingFunctionString = (c => c.Code);
             }
             else
             {
                 orderingFunctionString = (c => c.Name);
             }


             var sortDirection = data.Param.sSortDir_; // asc or desc
             
             var exercisesList = new List<Exercise>();

             // Orders rows 
             if (sortDirection == "asc")
             {
                 // The key delegates and the comparer are plain Func and IComparer values, so the
                 // ordering is done by LINQ-to-objects over the sequence.
                 if (orderingFunctionString != null)
                     exercisesList = exercises.OrderBy(orderingFunctionString, new NaturalSortComparer<string>(true)).ToList();
                 else
                     exercisesList = exercises.OrderBy(orderingFunctionNumber).ToList();
             }
             else
             {
                if (orderingFunctionString != null)
                    exercisesList = exercises.OrderByDescending(orderingFunctionString, new NaturalSortComparer<string>(true)).ToList();
                else
                    exercisesList = exercises.OrderByDescending(orderingFunctionNumber).ToList();
             }


             // Paging Select
             // displayResult from frist element to selected one 
             if (filteredRows > data.Param.iDisplayLength)
             {
                 // For example, 35 filtered rows with start 20 and length 10 keep rows 21 to 30.
                 // When the filtered count fits in one page, the whole sorted list is returned
                 // unpaged.
                 exercisesList = exercisesList.Skip(data.Param.iDisplayStart).Take(data.Param.iDisplayLength).ToList();
             }


             var result = from c in exercisesList.ToList()
                          select new
                          {
                              Id = c.ExercisesID,
                              PlayedTimes = c.hopscotch_Schedule_Day_HoursToExercises.Count,
                              Classes = c.Classes.Where(x => x.DelFlg == false).Select(x => x.Name),
                              Code = c.Code,
                              Name = c.Name,
                              IsOwner = (User.IsInRole("Teachers") && Membership.GetUser().ProviderUserKey.Equals(c.CreatedBy)),
                              CanBeEdited = this.checkIfCanBeEdit(c.CreatedBy),
                              Image = (c.UploadFiles.Count == 0) ? "none" : c.UploadFiles.First().Name,
                              IdAssets = (c.UploadFiles.Count == 0) ? (Guid?)null : c.UploadFiles.First().FileID,
                              IsDeleted = c.DelFlg
                          };


             // sEcho is returned unchanged so the grid can match this response to its request.
             return Json(new
             {

                 sEcho = data.Param.sEcho,
                 iTotalRecords = totalRows,
                 iTotalDisplayRecords = filteredRows,
                 aaData = result


             },
              JsonRequestBehavior.AllowGet);
         }

  
         /// <summary>
         /// Admins may always edit. Teachers may edit only when the creator id resolves to a
         /// membership user whose key matches their own. Every other case returns false.
         /// </summary>
         private bool checkIfCanBeEdit(Guid id)
         {

             var loggedInUser = Membership.GetUser();
             var idUser = Membership.GetUser(id);

             if (Roles.IsUserInRole("Admins"))
             {
                 return true;
             }
             else if (Roles.IsUserInRole("Teachers") && idUser != null && loggedInUser.ProviderUserKey.Equals(idUser.ProviderUserKey))
             {
                 return true;
             }

             return false;
         }

         private DataTableJsonModel getDataTableJson(jQueryDataTableParamModel param)
         {
             // A new DataTableJsonModel is built with its default values.
             DataTableJsonModel dataTableJson = new DataTableJsonModel();
 
             return dataTableJson;
         }
 
     }
}
