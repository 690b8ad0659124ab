<%@ Page language="c#" Codebehind="picUpload.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.picUpload" %>
<html>
<head><title>上传产品图片</title></head>
<body>
<form id="Form1" method="post" enctype="multipart/form-data" runat="server">
<p>产品图片: <input type="file" id="CLogoPic" runat="server"> <asp:Button id="picUploadBtn" Text="上传" runat="server" /></p>
<p>文件名: <asp:TextBox id="picName" runat="server" /> <asp:TextBox id="msg" runat="server" /></p>
</form>
</body>
</html>
