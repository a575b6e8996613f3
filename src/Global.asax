<%@ Application Codebehind="Global.asax.cs" Inherits="ZendaLio.Web.Hopscotch.MvcApplication" Language="C#" %>
