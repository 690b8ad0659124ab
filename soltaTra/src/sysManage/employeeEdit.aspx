<%@ Page language="c#" Codebehind="employeeEdit.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.employeeEdit" %>
<html>
<head><title>修改员工</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>员工编号*</td><td><asp:TextBox id="employeeID" runat="server" /></td></tr>
<tr><td>员工姓名*</td><td><asp:TextBox id="employeeName" runat="server" /></td></tr>
<tr><td>密码(不修改请留空)</td><td><asp:TextBox id="pwd" runat="server" TextMode="Password" /></td></tr>
<tr><td>部门*</td><td><asp:TextBox id="dept" runat="server" /> 编号 <asp:TextBox id="deptID" runat="server" />
<input type="button" value="选择" onclick="window.open('selectModalDialog.aspx?selectDept.aspx', '', 'width=400,height=450')"></td></tr>
<tr><td>区域*</td><td><asp:TextBox id="area" runat="server" /> 编号 <asp:TextBox id="areaID" runat="server" />
<input type="button" value="选择" onclick="window.open('selectModalDialog.aspx?selectArea.aspx', '', 'width=400,height=450')"></td></tr>
<tr><td>状态</td><td><asp:DropDownList id="status" runat="server">
<asp:ListItem Value="Y">正常</asp:ListItem>
<asp:ListItem Value="N">禁用</asp:ListItem>
</asp:DropDownList></td></tr>
</table>
<asp:Button id="saveBtn" runat="server" Text="保存" />
</form>
</body>
</html>
