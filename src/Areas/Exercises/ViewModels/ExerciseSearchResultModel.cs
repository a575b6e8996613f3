using System;
using System.Collections.Generic;

namespace ZendaLio.Web.Hopscotch.Areas.Exercises.ViewModels
{
    /// <summary>
    /// The JSON answer of the exercise search when it is called from schedule planning.
    /// </summary>
    public class SearchResultModel<T>
    {
        public T Model { get; set; }
    }

    public class ExerciseSearchResultModel
    {
        public Guid guid { get; set; }

        public string name { get; set; }

        public int erc { get; set; }

        public List<string> scopes { get; set; }

        public string primaryScopeWeight { get; set; }

        public TimeSpan? duration { get; set; }
    }
}
