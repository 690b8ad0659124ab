<%@ Page language="c#" Codebehind="f_companyInfo.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.f_companyInfo" %>
<html>
<head><title>公司财务及注册信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>公司代码:<asp:TextBox id="CCode" runat="server" /></p>
<p>员工人数:<asp:DropDownList id="CPeopleCount" runat="server">
<asp:ListItem Value="50人以下">50人以下</asp:ListItem>
<asp:ListItem Value="50-200人">50-200人</asp:ListItem>
<asp:ListItem Value="200-500人">200-500人</asp:ListItem>
<asp:ListItem Value="500人以上">500人以上</asp:ListItem>
</asp:DropDownList></p>
<p>法人代表:<asp:TextBox id="COwner" runat="server" /></p>
<p>开户银行:<asp:TextBox id="CBank" runat="server" /></p>
<p>银行户名:<asp:TextBox id="CBank_Name" runat="server" /></p>
<p>银行账号:<asp:TextBox id="CBank_Code" runat="server" /></p>
<p>税务登记号:<asp:TextBox id="CSW" runat="server" /></p>
<p>海关编码:<asp:TextBox id="CHG" runat="server" /></p>
<p>进出口代码:<asp:TextBox id="CCK" runat="server" /></p>
<p>组织机构代码:<asp:TextBox id="CP_Code" runat="server" /></p>
<p>企业识别码:<asp:TextBox id="EIDCode" runat="server" /></p>
<p>工商注册号:<asp:TextBox id="FormaRegCode" runat="server" /></p>
<p>其他信息:<asp:TextBox id="OtherInfo" runat="server" TextMode="MultiLine" /></p>
<p><asp:Button id="saveBtn" runat="server" Text="保存" /></p>
</form>
</body>
</html>
