<%@ Page language="c#" Codebehind="viewNotice.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.viewNotice" %>
<html>
<head><title>查看公告</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>标题:<asp:Label id="noticeTitle" runat="server" /></p>
<p>级别:<asp:Label id="noticeGrade" runat="server" /></p>
<p>发布日期:<asp:Label id="noticeCRDate" runat="server" /></p>
<p><asp:Label id="noticeContents" runat="server" /></p>
</form>
</body>
</html>
