<%@ Page language="c#" Codebehind="j_companyInfo.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.j_companyInfo" %>
<html>
<head><title>公司基本信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>中文名称:<asp:TextBox id="CCName" runat="server" /></p>
<p>英文名称:<asp:TextBox id="CEName" runat="server" /></p>
<p>简称:<asp:TextBox id="CSName" runat="server" /></p>
<p>行业:<asp:DropDownList id="CBuss" runat="server">
<asp:ListItem Value="贸易">贸易</asp:ListItem>
<asp:ListItem Value="制造">制造</asp:ListItem>
<asp:ListItem Value="服务">服务</asp:ListItem>
<asp:ListItem Value="其他">其他</asp:ListItem>
</asp:DropDownList></p>
<p>电话:<asp:TextBox id="CPhone" runat="server" /></p>
<p>传真:<asp:TextBox id="CFax" runat="server" /></p>
<p>中文联系人:<asp:TextBox id="CCContact" runat="server" /></p>
<p>英文联系人:<asp:TextBox id="CEContact" runat="server" /></p>
<p>电子邮件:<asp:TextBox id="CEmail" runat="server" /></p>
<p>网址:<asp:TextBox id="CWebSite" runat="server" /></p>
<p>中文地址:<asp:TextBox id="CCAddress" runat="server" /></p>
<p>英文地址:<asp:TextBox id="CEAddress" runat="server" /></p>
<p>邮编:<asp:TextBox id="CZip" runat="server" /></p>
<p>公司简介:<asp:TextBox id="CCInfo" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button id="saveBtn" runat="server" Text="保存" /></p>
</form>
</body>
</html>
