<%@ Page language="c#" Codebehind="selectOutTo.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.selectOutTo" %>
<html>
<head><title>选择发货方式</title></head>
<body>
<form id="Form1" method="post" runat="server">
<asp:DropDownList id="outToSelect" runat="server">
<asp:ListItem Value="1">发货到区域</asp:ListItem>
<asp:ListItem Value="2">发货到客户</asp:ListItem>
</asp:DropDownList>
<asp:Button id="outToBtn" runat="server" Text="确定" />
</form>
</body>
</html>
