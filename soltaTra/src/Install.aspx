<%@ Page language="c#" Codebehind="install.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Install" %>
<html>
<head><title>系统安装注册</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>公司中文名称</td><td><asp:TextBox id="CCName" runat="server" /></td></tr>
<tr><td>公司简称</td><td><asp:TextBox id="CSName" runat="server" /></td></tr>
<tr><td>所在地区</td><td><asp:TextBox id="area" runat="server" /></td></tr>
<tr><td>经营模式</td><td><asp:DropDownList id="CMode" runat="server">
<asp:ListItem>生产型</asp:ListItem>
<asp:ListItem>贸易型</asp:ListItem>
<asp:ListItem>服务型</asp:ListItem>
<asp:ListItem>其他</asp:ListItem>
</asp:DropDownList></td></tr>
<tr><td>所属行业</td><td><asp:DropDownList id="CBuss" runat="server">
<asp:ListItem Value="贸易">贸易</asp:ListItem>
<asp:ListItem Value="制造">制造</asp:ListItem>
<asp:ListItem Value="服务">服务</asp:ListItem>
<asp:ListItem Value="其他">其他</asp:ListItem>
</asp:DropDownList></td></tr>
<tr><td>机器码</td><td><asp:TextBox id="windowSN" runat="server" /></td></tr>
<tr><td>注册日期</td><td><asp:TextBox id="regDate" runat="server" /></td></tr>
<tr><td>授权号</td><td><asp:TextBox id="license" runat="server" /></td></tr>
</table>
<p><asp:Button id="regBtn" runat="server" Text="注册" /></p>
</form>
</body>
</html>
