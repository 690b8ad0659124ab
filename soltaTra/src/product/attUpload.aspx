<%@ Page language="c#" Codebehind="attUpload.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.attUpload" %>
<html>
<head><title>上传附件</title></head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<p>附件: <input type="file" id="attFile" runat="server"> <asp:Button id="attUploadBtn" Text="上传" runat="server" /></p>
<p>文件名: <asp:TextBox id="attchmentName" runat="server" /> <asp:TextBox id="msg" runat="server" /></p>
</form>
</body>
</html>
