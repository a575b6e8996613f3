/*
 * Describes one menu entry: its labels, the controller, action and area it routes to, flags, and
 * child entries.
 */
namespace ZendaLio.Web.Hopscotch.Models
{
    using System;
    using System.Collections.Generic;

    public class MenuItemModel
    {
        public MenuItemModel()
        {
            // SubMenu starts empty rather than null, so children can be added or iterated at once.
            SubMenu = new List<MenuItemModel>();
        }
        public string Name { get; set; }

        public string Text { get; set; }
        public string Controller { get; set; }
        public string Action { get; set; }
        public string Area { get; set; }
        public Guid Id { get; set; }
        public int StatisticId { get; set; }
        public bool Selected { get; set; }
        public bool IsHeader { get; set; }
        public List<MenuItemModel> SubMenu { get; set; }
    }
}
