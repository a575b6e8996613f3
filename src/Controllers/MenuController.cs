/*
 * Builds navigation menus as flat lists of MenuItemModel. Header entries (IsHeader) open each
 * group, and the other entries are links given by area, controller and action. Index returns a
 * fixed menu, while MenuTeacher builds the signed-in teacher's menu with a sub-menu of that
 * teacher's classes. Both pass their list to markSelected before rendering. Because markSelected
 * reads the route of the view that rendered them, both actions must be called as child actions
 * from a view. The partials _Index and _MenuTeacher then draw the marked lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ZendaLio.Web.Hopscotch.Repositories.Interfaces;
using ZendaLio.Web.Hopscotch.Models;
using ZendaLio.Web.Hopscotch.DataModels;
using System.Web.Security;

namespace ZendaLio.Web.Hopscotch.Controllers
{
    public class MenuController : Controller
    {
        /// <summary>
        /// Used here only to look up the signed-in teacher.
        /// </summary>
        private readonly IRepository _repository;

        public MenuController(IRepository repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// The list is rebuilt on every call, so marking an item Selected never carries over to
        /// another request.
        /// </summary>
        public ActionResult Index()
        {
            // Header entries have an empty Controller, so they never match a real route controller
            // in markSelected and are never highlighted.
            var itemList = new List<MenuItemModel>
            {   
                new MenuItemModel{Name="Manager zadań", Text="Manager zadań", 
                                Action="", Controller="", Area="", Selected=false, IsHeader=true},
                new MenuItemModel{Name="Lista zadań", Text="Lista zadań", Action="Index", 
                                Controller="Manager", Area="Exercises", Selected=false, IsHeader=false},
                new MenuItemModel{Name="Utwórz nowe zadanie", Text="Utwórz nowe zadanie", 
                                Action="Create", Controller="Manager", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Klasy szkolne", Text="Klasy szkolne", 
                                Action="Index", Controller="SchoolClass", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Aktywizowane typy inteligencji", Text="Aktywizowane typy inteligencji", 
                                Action="Index", Controller="IntelligenceType", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Ścieżki", Text="Ścieżki", 
                                Action="Index", Controller="Path", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Metody", Text="Metody", 
                                Action="Index", Controller="Method", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Techniki", Text="Techniki", 
                                Action="Index", Controller="Technic", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Tryby pracy", Text="Tryby pracy", 
                                Action="Index", Controller="Mode", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Przedmioty", Text="Przedmioty", 
                                Action="Index", Controller="Scope", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Tagi", Text="Tagi", 
                                Action="Index", Controller="Tag", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Poziom kontroli nauczyciela", Text="Poziom kontroli nauczyciela", 
                                Action="Index", Controller="ControlLevel", Area="Exercises", Selected=false},


                new MenuItemModel{Name="Manager osiągnięć", Text="Manager osiągnięć", 
                                Action="", Controller="", Area="Exercises", Selected=false, IsHeader=true},
                new MenuItemModel{Name="Lista osiągnięć", Text="Lista osiągnięć", 
                                Action="Index", Controller="AchievementGWK", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Typy osiągnięć", Text="Typy osiągnięć", 
                                Action="Index", Controller="AchievementType", Area="Exercises", Selected=false},
                new MenuItemModel{Name="Utwórz nowe", Text="Utwórz nowe", 
                                Action="Create", Controller="AchievementGWK", Area="Exercises", Selected=false},


                new MenuItemModel{Name="Statystyki", Text="Statystyki", 
                                Action="", Controller="", Area="", Selected=false, IsHeader=true},
                new MenuItemModel{Name="W zadaniach", Text="W zadaniach", 
                                Action="ExerciseStatistics", Controller="Statistics", Area="Admin", Selected=false},
                new MenuItemModel{Name="W planach zajęć", Text="W planach zajęć", 
                                Action="Statistics", Controller="Schedules", Area="School", Selected=false},         


                new MenuItemModel{Name="Szkoła", Text="Szkoła", 
                                Action="", Controller="", Area="", Selected=false, IsHeader=true},
                new MenuItemModel{Name="Klasy szkolne", Text="Klasy szkolne", 
                                Action="Index", Controller="StudentClasses", Area="School", Selected=false},
                new MenuItemModel{Name="Uczniowie", Text="Uczniowie", 
                                Action="Index", Controller="Students", Area="School", Selected=false},
                new MenuItemModel{Name="Nauczyciele", Text="Nauczyciele", 
                                Action="Index", Controller="Teachers", Area="School", Selected=false},
                new MenuItemModel{Name="Plany zajęć", Text="Plany zajęć", 
                                Action="Index", Controller="Schedules", Area="School", Selected=false},
                new MenuItemModel{Name="Gry", Text="Gry", 
                                Action="Index", Controller="FlashGames", Area="School", Selected=false}
            };

            // Must run before the partial is returned, because the view reads Selected from these
            // items.
            markSelected(ref itemList);

            return PartialView("_Index", itemList);
        }

        public ActionResult MenuTeacher()
        {
            // With no signed-in user or no matching teacher, the action returns an empty response
            // and no menu is drawn.
            var teacher = getTeacher();
            if (teacher == null)
                return null;

            // Takes only non-deleted classes, sorted by name. Each entry links to
            // Teachers/TeacherClass with the class ID as Id, which markSelected compares with the
            // page's route id.
            var classSubMenu = teacher.StudentClasses.Where(x => x.DelFlg == false).OrderBy(x => x.Name).Select(x=> 
                new MenuItemModel {Name=x.Name, Text=x.Name, 
                                Action="TeacherClass", Controller="Teachers", Id=x.StudentClassID, Area="School"}).ToList();


            // Only the Klasy header gets a SubMenu here, and it comes first. Its position matters
            // because markSelected walks the items in list order.
            var itemList = new List<MenuItemModel>
            {
                new MenuItemModel() {Name="Klasy", Text="Klasy", 
                                Action="", Controller="", Area="", Selected=false, IsHeader=true, SubMenu=classSubMenu},

                new MenuItemModel() {Name="Manager Zadań", Text="", 
                                Action="", Controller="", Area="", Selected=false, IsHeader=true},

                new MenuItemModel() {Name="Utwórz nowe zadanie", Text="Utwórz nowe zadanie", 
                                Action="Create", Controller="Manager", Area="Exercises", Selected=false, IsHeader=false},
                new MenuItemModel() {Name="Zadania", Text="Zadania", 
                                Action="Index", Controller="Manager", Area="Exercises", Selected=false, IsHeader=false},
                new MenuItemModel() {Name="Metody", Text="Metody", 
                                Action="Index", Controller="Method", Area="Exercises", Selected=false, IsHeader=false},
                new MenuItemModel() {Name="Techniki", Text="Techniki", 
                                Action="Index", Controller="Technic", Area="Exercises", Selected=false},
                new MenuItemModel() {Name="Aktywizowane typy inteligencji", Text="Aktywizowane typy inteligencji", 
                                Action="Index", Controller="IntelligenceType", Area="Exercises", Selected=false},
                new MenuItemModel() {Name="Poziom kontroli nauczyciela", Text="Poziom kontroli nauczyciela", 
                                Action="Index", Controller="ControlLevel", Area="Exercises", Selected=false},
                new MenuItemModel() {Name="Załączniki", Text="Załączniki", 
                                Action="Index", Controller="Attachments", Area="Exercises", Selected=false},

                new MenuItemModel() {Name="Sekcje", Text="", 
                                Action="", Controller="", Area="", Selected=false, IsHeader=true},
                new MenuItemModel(){Name="Kalendarz", Text="Kalendarz", 
                                Action="MainPage", Controller="Teachers", Area="School", Selected=false, IsHeader=false},
                new MenuItemModel() {Name="Ustawiena", Text="Ustawiena", 
                                Action="Settings", Controller="Teachers", Area="School", Selected=false, IsHeader=false},
                new MenuItemModel() {Name="Plany zajęć", Text="Plany zajęć", 
                                Action="Index", Controller="Schedules", Area="School", Selected=false, IsHeader=false},
                new MenuItemModel() {Name="Udostępnienia", Text="Udostępnienia", 
                                Action="TeacherShares", Controller="Teachers", Area="School", Selected=false, IsHeader=false},
                new MenuItemModel() {Name="Gry", Text="Gry", 
                                Action="Index", Controller="FlashGames", Area="School", Selected=false, IsHeader=false}
            };

            // Marks the teacher's menu against the calling page's route before rendering.
            markSelected(ref itemList);

            return PartialView("_MenuTeacher", itemList);
        }

        /// <summary>
        /// Returns the non-deleted teacher whose UserID equals the signed-in user's provider key,
        /// or null when there is no user or no such teacher.
        /// </summary>
        private Teachers getTeacher()
        {
            var user = Membership.GetUser();
            if (user == null)
                return null;
  
            var teacher = _repository.First<Teachers>(x => x.DelFlg == false &&
                x.UserID == (Guid)user.ProviderUserKey);

            if (teacher == null)
                return null;

            return teacher;
        }

        /// <summary>
        /// Sets Selected on the entries that match the calling page's route, changing the items in
        /// place.
        /// </summary>
        private void markSelected(ref List<MenuItemModel> items)
        {
            // ParentActionViewContext belongs to the view that called this child action, so these
            // are the page's action and controller, not Menu's.
            string action = ControllerContext.ParentActionViewContext.RouteData.Values["action"].ToString();
            string controller = ControllerContext.ParentActionViewContext.RouteData.Values["controller"].ToString();

            object area;
            ControllerContext.RouteData.DataTokens.TryGetValue("area", out area);
            // If the page route has an id, as on Teachers/TeacherClass/{id}, matching moves to
            // sub-menu entries.
            var routeId = ControllerContext.ParentActionViewContext.RouteData.Values["id"];
            bool subItemSelected = false;
            // Pages of the ScheduleDays controller highlight the first entry whose Controller is
            // Schedules and stop there. If no such entry exists, nothing is selected.
            if (controller == "ScheduleDays")
            {
                var schedulesItem = items.Find(x => x.Controller == "Schedules");
                if (schedulesItem != null)
                {
                    schedulesItem.Selected = true;
                    return;
                }
            }
            else
            {
                foreach (var item in items)
                {
                    if (routeId == null)
                    {
                        // Without an id, every entry with the same controller and action is
                        // selected, so repeated links would all be highlighted.
                        if (item.Controller == controller && item.Action == action)
                        {
                            item.Selected = true;
                        }
                    }
                    else
                    {
                        // This branch enumerates the SubMenu of every item, so each item in the
                        // list needs a non-null SubMenu whenever the route has an id.
                        foreach (var subItem in item.SubMenu)
                        {
                            if (subItem.Controller == controller && subItem.Action == action)
                            {
                                // Ids are compared as strings, so the route value must match the
                                // exact ToString form of Id.
                                if (subItem.Id.ToString() == routeId.ToString())
                                {
                                    subItem.Selected = true;
                                    // subItemSelected is not reset between items, so after one
                                    // class matches, no later top-level item is selected either.
                                    subItemSelected = true;
                                }
                                    
                            }
                        }
                        // Here top-level entries ignore the action. Example: on
                        // Teachers/Settings/{id}, no class matches, so every Teachers entry not
                        // named Create is selected: Kalendarz and Udostępnienia as well as
                        // Ustawiena.
                        if (item.Controller == controller && item.Action !="Create" && subItemSelected == false)
                        {
                            item.Selected = true;
                        }
                    }
                }
            }
        }
    }
}
