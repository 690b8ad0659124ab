<%@ Page language="c#" Codebehind="HelpInfo.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Help.HelpInfo" %>
<html>
<head><title>使用说明</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>员工从登录页登录:总部员工进入总部管理,分支机构员工进入分支机构管理。系统管理员从管理员登录页登录,维护菜单与公司信息。</p>
</form>
</body>
</html>
