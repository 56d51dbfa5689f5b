<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html>
<body>
    <a href="/">Timeline</a>
    <% for (int i = 0; i < (int)ViewData["count"]; i++) { %>
    <p><img src="<%: ViewData["user_pic" + i] %>" /> <b><%: ViewData["user_name" + i] %></b> <%: ViewData["text" + i] %></p>
    <% } %>
</body>
</html>
