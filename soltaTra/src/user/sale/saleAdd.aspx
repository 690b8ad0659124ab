<%@ Page language="c#" Codebehind="saleAdd.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sale.saleAdd" %>
<html>
<head><title>新增销售</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>销售单号:<asp:TextBox id="saleID" runat="server" ReadOnly="true" />*</p>
<p>产品名称:<asp:TextBox id="productName" runat="server" />*
<input type="button" value="选择产品" onclick="window.open('../../storageManage/selectProduct.aspx')"></p>
<p>产品编号:<asp:TextBox id="pCode" runat="server" /></p>
<p>产品类型:<asp:TextBox id="productTypeName" runat="server" />*
<asp:TextBox id="productTypeID" runat="server" /></p>
<p>产品规格:<asp:TextBox id="productSpec" runat="server" /></p>
<p>数量:<asp:TextBox id="productNum" runat="server" />*</p>
<p>金额:<asp:TextBox id="money" runat="server" /></p>
<p>客户:<asp:TextBox id="customer" runat="server" />*</p>
<p>备注:<asp:TextBox id="storageNotes" runat="server" TextMode="MultiLine" /></p>
<p><asp:CheckBox id="confirmCheck" runat="server" Text="从库存中扣减销售数量" /></p>
<p><asp:Button id="saveBtn" runat="server" Text="保存" /></p>
</form>
</body>
</html>
