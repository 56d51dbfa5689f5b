<%@ Application Inherits="Simple_Twitter_Client.MvcApplication" Language="C#" %>
