<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<html>
<body>
    <form method="post" action="/Home/tweet"><%= Html.AntiForgeryToken() %><input name="status" /> <input type="submit" value="Tweet" /></form>
    <a href="/Home/StoredTweets">Stored tweets</a> <%: ViewData["error"] %>
    <% for (int i = 0; ViewData.ContainsKey("text" + i); i++) { %>
    <p><img src="<%: ViewData["pic" + i] %>" /> <b><%: ViewData["name" + i] %></b> <%: ViewData["text" + i] %>
        <a href="<%: Url.Action("Store", new { name = ViewData["name" + i], text = ViewData["text" + i], pic = ViewData["pic" + i] }) %>">Store</a></p>
    <% } %>
</body>
</html>
