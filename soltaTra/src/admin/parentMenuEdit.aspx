<%@ Page language="c#" Codebehind="parentMenuEdit.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.parentMenuEdit" %>
<html>
<head><title>修改父菜单</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>编号:<asp:TextBox id="parentMenuID" runat="server" ReadOnly="True" /></p>
<p>父菜单名称:<asp:TextBox id="parentMenuName" runat="server" /></p>
<p>链接地址:<asp:TextBox id="parentMenuUrl" runat="server" /></p>
<p><asp:Button id="saveBtn" runat="server" Text="保存" /></p>
</form>
</body>
</html>
