<%@ Page language="c#" Codebehind="storage_edit.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.storage_edit" %>
<html>
<head><title>修改仓库</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>仓库编号*</td><td><asp:TextBox id="storageID" runat="server" /></td></tr>
<tr><td>仓库名称*</td><td><asp:TextBox id="storageName" runat="server" /></td></tr>
<tr><td>地址</td><td><asp:TextBox id="storageAddress" runat="server" /></td></tr>
<tr><td>负责人</td><td><asp:TextBox id="storagePeople" runat="server" /></td></tr>
<tr><td>电话</td><td><asp:TextBox id="storagePhone" runat="server" /></td></tr>
<tr><td>传真</td><td><asp:TextBox id="storageFax" runat="server" /></td></tr>
<tr><td>备注</td><td><asp:TextBox id="storageNotes" runat="server" TextMode="MultiLine" /></td></tr>
</table>
<asp:Button id="saveBtn" runat="server" Text="保存" />
</form>
</body>
</html>
