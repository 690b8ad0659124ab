<%@ Page language="c#" Codebehind="i_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.i_left" %>
<html>
<head><title>个人办公菜单</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="i_contents.aspx?i_myDeskWeb.aspx" target="i_right">我的桌面</a></p>
<p><a href="i_contents.aspx?noticeList.aspx" target="i_right">公告列表</a></p>
<p><a href="notice_Add.aspx" target="_blank">发布公告</a></p>
<p>最新公告:</p>
<p><asp:Label id="title" runat="server">暂无公告</asp:Label></p>
<p><asp:Label id="contents" runat="server" /></p>
<p><asp:Label id="crDate" runat="server" /></p>
</form>
</body>
</html>
