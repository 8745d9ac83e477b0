<%@ Page Language="C#" Inherits="ShareController.BaseController.BasePageController" %>
<%@ Import Namespace="ShareController.Controller" %>
<script runat="server">
    protected void Page_Load(object sender, EventArgs e)
    {
        short year = short.Parse(Request.QueryString["Year"] ?? "0");
        Depart.DataSource = new DepartNameController().GetAllList();
        Outlay.DataSource = new OutlayCodeController().GetListBycodCodeVer(year, isGroup: true);
        Plan.DataSource = new PlanCodeController().GetListBycodCodeVer(year, isInsertYear: true);
        DataBind();
        Attachment.Text = new TsbficParaController().GetAttachmentDesc(Request.QueryString["Key"]);
    }
</script>
<html><body><form runat="server">
    Mod: <%= Mod %><br />
    <asp:DropDownList ID="Depart" runat="server" DataTextField="Text" DataValueField="Value" /><br />
    <asp:DropDownList ID="Outlay" runat="server" DataTextField="Text" DataValueField="Value" /><br />
    <asp:DropDownList ID="Plan" runat="server" DataTextField="Text" DataValueField="Value" /><br />
    <asp:Label ID="Attachment" runat="server" />
</form></body></html>
