<%@ Page language="c#" Codebehind="saleAdd.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.SALE.saleAdd" %>
<html>
<head><title>新增销售</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table border="1">
<tr><td>销售单号*</td><td><asp:TextBox id="saleID" runat="server"></asp:TextBox></td></tr>
<tr><td>产品名称*</td><td><asp:TextBox id="productName" runat="server"></asp:TextBox>
<a href="#" onclick="window.open('../storageManage/selectProduct.aspx');return false;">选择产品</a></td></tr>
<tr><td>产品编码</td><td><asp:TextBox id="pCode" runat="server"></asp:TextBox></td></tr>
<tr><td>类别编号</td><td><asp:TextBox id="productTypeID" runat="server"></asp:TextBox></td></tr>
<tr><td>产品类别*</td><td><asp:TextBox id="productTypeName" runat="server"></asp:TextBox></td></tr>
<tr><td>规格</td><td><asp:TextBox id="productSpec" runat="server"></asp:TextBox></td></tr>
<tr><td>数量*</td><td><asp:TextBox id="productNum" runat="server"></asp:TextBox></td></tr>
<tr><td>金额</td><td><asp:TextBox id="money" runat="server"></asp:TextBox></td></tr>
<tr><td>客户*</td><td><asp:TextBox id="customer" runat="server"></asp:TextBox>
<a href="#" onclick="window.open('customerList.aspx');return false;">选择客户</a></td></tr>
<tr><td>备注</td><td><asp:TextBox id="storageNotes" runat="server" TextMode="MultiLine"></asp:TextBox></td></tr>
<tr><td>库存</td><td><asp:CheckBox id="confirmCheck" runat="server" Text="从总部库存扣减"></asp:CheckBox></td></tr>
</table>
<p><asp:Button id="saveBtn" runat="server" Text="保存"></asp:Button></p>
</form>
</body>
</html>
