<%@ Page language="c#" Codebehind="areaAdd.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.areaAdd" %>
<html>
<head><title>添加区域</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>区域编号*</td><td><asp:TextBox id="areaID" runat="server" /></td></tr>
<tr><td>区域名称*</td><td><asp:TextBox id="areaName" runat="server" /></td></tr>
<tr><td>所属</td><td><asp:DropDownList id="belongTo" runat="server">
<asp:ListItem Value="1">总公司</asp:ListItem>
<asp:ListItem Value="2">分公司</asp:ListItem>
</asp:DropDownList></td></tr>
</table>
<asp:Button id="saveBtn" runat="server" Text="保存" />
</form>
</body>
</html>
