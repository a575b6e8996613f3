/*
 * Holds a headed list of named items with their creation date and creator name, plus whether new
 * items may be created.
 */
namespace ZendaLio.Web.Hopscotch.ViewModels.TemplatesViewModels
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class ListItemsViewModel
    {
        /// <summary>
        /// CanCreateNew reads this field, so it is true until set to false.
        /// </summary>
        private bool _canCreateNew = true;
        public List<ListItem> Items { get; set; }
        public bool CanCreateNew { get { return _canCreateNew; } set { _canCreateNew = value; } }

        [ScaffoldColumn(false)]
        public string Header { get; set; }
    }

    public class ListItem
    {
        [ScaffoldColumn(false)]
        public Guid ID { get; set; }

        [Display(Name="Nazwa")]
        public string Name { get; set; }

        [Display(Name = "Data utworzenia")]
        public DateTime CreateDate { get; set; }

        /// <summary>
        /// The creator is plain text here, not a Guid.
        /// </summary>
        [Display(Name = "Kto utworzył")]
        public String CreatedBy { get; set; }
    }
}
