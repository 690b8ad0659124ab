<%@ Page language="c#" Codebehind="outStorageToCustomer.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.outStorageToCustomer" %>
<html>
<head><title>发货到客户</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>发货单号*</td><td><asp:TextBox id="outStorageID" runat="server" /></td></tr>
<tr><td>客户*</td><td><asp:TextBox id="customerName" runat="server" /></td></tr>
<tr><td>产品*</td><td><asp:TextBox id="productName" runat="server" /> <a href="selectProduct.aspx" target="_blank" rel="opener">选择产品</a></td></tr>
<tr><td>产品编码</td><td><asp:TextBox id="pCode" runat="server" /></td></tr>
<tr><td>类别编号</td><td><asp:TextBox id="productTypeID" runat="server" /></td></tr>
<tr><td>类别*</td><td><asp:TextBox id="productTypeName" runat="server" /></td></tr>
<tr><td>规格</td><td><asp:TextBox id="productSpec" runat="server" /></td></tr>
<tr><td>数量*</td><td><asp:TextBox id="productNum" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:TextBox id="storageNotes" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button id="saveBtn" runat="server" Text="保存" />
</form>
</body>
</html>
