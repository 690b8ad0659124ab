<%@ Page language="c#" Codebehind="product_add.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_add" %>
<html>
<head><title>添加产品</title></head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<table>
<tr><td>产品编号*</td><td><asp:TextBox id="pCode" runat="server" /></td></tr>
<tr><td>中文名称*</td><td><asp:TextBox id="pCName" runat="server" /></td></tr>
<tr><td>英文名称</td><td><asp:TextBox id="pEName" runat="server" /></td></tr>
<tr><td>简称</td><td><asp:TextBox id="pSName" runat="server" /></td></tr>
<tr><td>产品组*</td><td><asp:TextBox id="productGroupName" runat="server" /> <asp:TextBox id="productGroupID" runat="server" />
<a href="selectModalDialog.aspx?selectPGroup.aspx" target="_blank" rel="opener">选择</a></td></tr>
<tr><td>产品型号*</td><td><asp:TextBox id="productTypeName" runat="server" /> <asp:TextBox id="productTypeID" runat="server" />
<a href="selectModalDialog.aspx?selectPType.aspx" target="_blank" rel="opener">选择</a></td></tr>
<tr><td>规格</td><td><asp:TextBox id="pSpec" runat="server" /></td></tr>
<tr><td>单位*</td><td><asp:DropDownList id="Unit" runat="server">
<asp:ListItem>请选择</asp:ListItem><asp:ListItem>个</asp:ListItem><asp:ListItem>件</asp:ListItem><asp:ListItem>台</asp:ListItem>
<asp:ListItem>套</asp:ListItem><asp:ListItem>箱</asp:ListItem><asp:ListItem>吨</asp:ListItem><asp:ListItem>米</asp:ListItem>
</asp:DropDownList></td></tr>
<tr><td>价格一*</td><td><asp:TextBox id="price1" runat="server" /></td></tr>
<tr><td>价格二*</td><td><asp:TextBox id="price2" runat="server" /></td></tr>
<tr><td>产品图片</td><td><input type="file" id="CLogoPic" runat="server"></td></tr>
<tr><td>附件</td><td><input type="file" id="attFile" runat="server"></td></tr>
<tr><td>说明</td><td><asp:TextBox id="pContents" TextMode="MultiLine" runat="server" /></td></tr>
</table>
<asp:DropDownList id="CBuss" runat="server" />
<asp:Repeater id="menuListRp" runat="server" />
<asp:Button id="saveBtn" Text="保存" runat="server" />
</form>
</body>
</html>
