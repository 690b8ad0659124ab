<%@ Page language="c#" Codebehind="selectArea.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.selectArea" %>
<html>
<head><title>选择区域</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>区域:<asp:DropDownList id="areaList" runat="server"></asp:DropDownList></p>
<p>开始日期:<asp:TextBox id="sDate" runat="server"></asp:TextBox> 结束日期:<asp:TextBox id="eDate" runat="server"></asp:TextBox> (YYYY-MM-DD)</p>
<p><asp:Button id="reportBtn" runat="server" Text="生成报表"></asp:Button></p>
</form>
</body>
</html>
