<%@ Page Language="C#" Inherits="ShareController.BaseController.BasePageController" %>
<script runat="server">
    // Stands in for the program's real login, which is not part of this code: keeps the user number it is given.
    protected void Page_Init(object sender, EventArgs e)
    {
        _JudgeLogin = false;
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        Session["UserNo"] = Request.QueryString["UserNo"];
    }
</script>
<html><body>UserNo: <%= Session["UserNo"] %> <a href="Default.aspx?MenuID=M1&amp;Year=105&amp;Key=K1">Default.aspx</a></body></html>
