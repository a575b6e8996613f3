/*
 * Shapes checkbox lists for views under a name, a header and an accordion ID. One form holds plain
 * SelectListItem entries; the other wraps each SelectListItem with a description text.
 */
namespace ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using System.Web.Mvc;
    using ZendaLio.Web.Hopscotch.DataModels;

    public class CheckboxListViewModel
    {
        #region Properties
        public string Name { get; set; }
        public string Header { get; set; }
        public string AccordionID { get; set; }
        #endregion

        /// <summary>
        /// Each SelectListItem carries the Text, Value and Selected state of one option.
        /// </summary>
        public IEnumerable<SelectListItem> ListOfItems { get; set; }
    }

    public class CheckBoxListWithDescriptionViewModel
    {
        #region Properties
        public string Name { get; set; }
        public string Header { get; set; }
        public string AccordionID { get; set; }
        #endregion

        public IEnumerable<SelectItemWithDescription> ListOfItems { get; set; }
    }

    public class SelectItemWithDescription
    {
        [Display(Name = "Zaznacz")]
        public SelectListItem Checkbox { get; set; }

        [Display(Name = "Opis")]
        public string Description { get; set; }
    }
}
