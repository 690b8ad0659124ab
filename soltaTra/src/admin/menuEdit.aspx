<%@ Page language="c#" Codebehind="menuEdit.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.menuEdit" %>
<html>
<head><title>子菜单</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>父菜单:<asp:DropDownList id="parentMenuList" runat="server" /></p>
<p>子菜单名称:<asp:TextBox id="childMenu" runat="server" /></p>
<p>链接地址:<asp:TextBox id="menuUrl" runat="server" /></p>
<p><asp:Button id="saveBtn" runat="server" Text="保存" /></p>
</form>
</body>
</html>
