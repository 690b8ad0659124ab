<%@ Page language="c#" Codebehind="notice_Add.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.notice_Add" %>
<html>
<head><title>发布公告</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>发布范围:<asp:DropDownList id="belongTo" runat="server">
<asp:ListItem Value="1">总部</asp:ListItem>
<asp:ListItem Value="2">分支机构</asp:ListItem>
</asp:DropDownList></p>
<p>级别:<asp:DropDownList id="noticeGrade" runat="server">
<asp:ListItem Value="普通">普通</asp:ListItem>
<asp:ListItem Value="重要">重要</asp:ListItem>
<asp:ListItem Value="紧急">紧急</asp:ListItem>
</asp:DropDownList></p>
<p>标题:<asp:TextBox id="noticeTitle" runat="server" /></p>
<p>内容:<asp:TextBox id="noticeContents" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button id="saveBtn" runat="server" Text="发布" /></p>
</form>
</body>
</html>
