/*
 * Turns a JSON request body into a DataTablesAchievementsForClass. BindModel checks the content
 * type, then rewinds and reads the whole input stream. It deserializes the text as a list of
 * name/value entries and copies recognised names into typed properties. Other names are ignored. A
 * non-JSON content type or an empty body yields null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Areas.Exercises.Controllers;
using Newtonsoft.Json;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.Models
{
  public class DataTableAchivementsForClassModelBinder : IModelBinder
  {
    public object BindModel( ControllerContext controllerContext, ModelBindingContext bindingContext )
    {
      // first make sure that JSON data was posted
      var request = controllerContext.HttpContext.Request;
      var contentType = request.ContentType;
      // Only the prefix is compared, case-insensitively, so a value such as application/json;
      // charset=utf-8 is also accepted.
      if ( !contentType.StartsWith( "application/json", StringComparison.OrdinalIgnoreCase ) )
      {
        return null;
      }

      // retrieved posted data from input stream
      string jsonStringData;
      using ( Stream stream = controllerContext.HttpContext.Request.InputStream )
      {
        // Rewinds first because the stream may already have been read earlier in the request, and
        // ReadToEnd would otherwise return only what is left.
        stream.Seek( 0, SeekOrigin.Begin );
        using ( var reader = new StreamReader( stream ) )
        {
          jsonStringData = reader.ReadToEnd();
        }
      }
      
      if ( String.IsNullOrEmpty( jsonStringData ) )
      {
        // no data found
        return null;
      }
      // convert json string to dictionary structure
      List<DataTableBindingDict> input = JsonConvert.DeserializeObject<List<DataTableBindingDict>>(jsonStringData);

      // parsed all necessary data to a new class
      var result = new DataTablesAchievementsForClass();
      // A repeated name overwrites the earlier value. A value that cannot be parsed, such as "abc"
      // for iDisplayStart, throws FormatException rather than keeping the default.
      foreach ( DataTableBindingDict r in input )
      {
        switch ( r.Name )
        {
          case "sEcho":
            result.sEcho = r.Value;
            break;
          case "iDisplayStart":
            result.iDisplayStart = Int32.Parse( r.Value );
            break;
          case "iDisplayLength":
            result.iDisplayLength = Int32.Parse( r.Value );
            break;
          // Only the sort column and direction with suffix 0 are read.
          case "iSortCol_0":
            result.iSortCol_ = Int32.Parse( r.Value );
            break;
          case "sSortDir_0":
            result.sSortDir_ = r.Value;
            break;
          case "sSearch":
            result.sSearch = r.Value;
            break;
            case "classId":
            result.ClassID = Guid.Parse(r.Value);
            break;
        }
      }
      return result;
    }
  }
}
