<%@ Application Inherits="TorsaNia.Web.WebApiApplication" Language="C#" %>
