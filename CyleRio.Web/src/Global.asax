<%@ Application Language="C#" Inherits="CyleRio.Web.Global" %>
